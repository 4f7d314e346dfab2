using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class ToDoJob
{
	/// <summary>
	/// A time of PositiveInfinity means nothing is scheduled, because Time.time never reaches it.
	/// </summary>
	public float playAudioTime;
	public float playParticleTime;
	public float playDaojuTime;

	public AudioSource myAudio;
	public ParticleSystem myParticle;
	public int[] myDaojuIndexs;
	
	public ToDoJob()
	{
		playAudioTime = float.PositiveInfinity;
		playParticleTime = float.PositiveInfinity;
		playDaojuTime = float.PositiveInfinity;
	}
	
	public virtual string toString()
	{
		string s = null;
		if (myAudio != null)
			s = "audio:"+myAudio.name;
		else
			s = "audio:null";
		
		if (myParticle != null)
			s = s+"particle:"+myParticle;
		else
			s = s+"particle:null";
		s = s+"audioTime:"+playAudioTime+" particleTime:"+playParticleTime+" daojuTime:"+playDaojuTime;
		return s;
	}
}

[Serializable]
public class OnActionClick : MonoBehaviour 
{
	private GDialogItemSel itemsel;
	private ActionDialogData dialogdata;
	private SceneData sceneData;
	public GameObject dialog;
	
	private static GameObject girl;
	private static ToDoJob job;
	private static Hashtable hash;
	
	private static AudioSource dsNobody;
	private static AudioSource dsHotDance;
	private static AudioSource dsCuteDance;
	/// <summary>
	/// Dance tracks are told apart from other sounds by comparing the AudioSource's name with the
	/// three scene dance sources found in StaticInit.
	/// </summary>
	public static bool IsDanceMusic(string s)
	{	
		if (s.Equals(dsNobody.name) || s.Equals(dsHotDance.name) || s.Equals(dsCuteDance.name))
			return true;
		return false;
	}
	
	public static AudioSource cameraAudioSource;//put audio onto main camera to create more random sound
	/// <summary>
	/// Each instance's Awake calls this, so the shared hash and job are recreated, and another
	/// AudioSource is added to the listener's object, once for each instance.
	/// </summary>
	public static void StaticInit()
	{
		OnActionClick.hash = new Hashtable();
		OnActionClick.girl = GameObject.FindGameObjectWithTag("gf");
		OnActionClick.job = new ToDoJob();
		OnActionClick.dsNobody = (AudioSource) GameObject.Find("SoundDanceNobody").GetComponent("AudioSource");
		OnActionClick.dsHotDance = (AudioSource) GameObject.Find("SoundDanceHot").GetComponent("AudioSource");
		OnActionClick.dsCuteDance = (AudioSource) GameObject.Find("SoundDanceCute").GetComponent("AudioSource");
		AudioListener mainAudioListener = (AudioListener) FindObjectOfType(typeof(AudioListener));
		if (mainAudioListener != null)
			OnActionClick.cameraAudioSource = (AudioSource)mainAudioListener.gameObject.AddComponent("AudioSource");
	}

	public virtual void Awake () 
	{
		StaticInit();
		itemsel =(GDialogItemSel)GetComponent("GDialogItemSel");
		if (dialog != null)
			dialogdata = (ActionDialogData)dialog.GetComponent("ActionDialogData");
	}
	
	public virtual void  Start () 
	{
		GameObject obj = GameObject.Find("SceneData");
		sceneData = (SceneData)obj.GetComponent("SceneData");
	}
	
	/// <summary>
	/// Plays through the shared camera source, stopping whatever it was playing, so only one such
	/// clip sounds at a time.
	/// </summary>
	public static void playAudio(AudioClip c)
	{
		if (c != null)
		{
			OnActionClick.cameraAudioSource.Stop();
			OnActionClick.cameraAudioSource.clip = c;
			OnActionClick.cameraAudioSource.Play();
		}
	}

	/// <summary>
	/// Audio fires once Time.time is at or past playAudioTime. Dance music goes to the camera
	/// source so a later click can stop it, and other clips go through MySoundTool; the job is then
	/// cleared.
	/// </summary>
	public virtual void  Update () 
	{
		//play audio
		if (job.myAudio != null && !(Time.time<job.playAudioTime))
		{
			Debug.Log("audioname: "+job.myAudio.name);
			if (!IsDanceMusic(job.myAudio.name))
				MySoundTool.PlaySound(job.myAudio.clip);
			else
			{	
					OnActionClick.cameraAudioSource.Stop();
					OnActionClick.cameraAudioSource.clip = job.myAudio.clip;
					OnActionClick.cameraAudioSource.Play();
			}
			
			job.myAudio = null;
			job.playAudioTime = float.PositiveInfinity;
		}
		
		// When the action's duration has elapsed, this hides the props that OnClick enabled,
		// skipping indexes beyond the DaojuArray.
		if (!(Time.time<job.playDaojuTime))
		{
			DaojuArray daojus = (DaojuArray) GameObject.FindWithTag("DaojuArray").GetComponent("DaojuArray");
			GameObject daoju = null;
			if (daojus != null && job.myDaojuIndexs!=null)
			{
				foreach(int  i in job.myDaojuIndexs)
				{
					if (i<daojus.ar.Length)
					{
						daoju = daojus.ar[i];
						if (daoju != null)
							daoju.active = false;
						else
							print(i+" gameobject null");
					}
				}
			}
			
		}
		
		//play particle
		if (job.myParticle!=null && !(Time.time<=job.playParticleTime))
		{
			// The particle fires only strictly after its scheduled time, and resetting the time
			// keeps it from replaying.
			job.myParticle.Play();
			Debug.Log("Play particle: "+job.playParticleTime);
			job.playParticleTime = float.PositiveInfinity;
		}
	}
	
	public virtual void OnClick ()
	{
		int actiontab = itemsel.item;
		// The high level raises the score: a stored goodfeeling of 0.4 gives 0.4 at high level 1
		// and 1.4 at high level 2.
		float goodfeel = PlayerData.getGoodfeeling()+PlayerData.getHighLevel()-1;
		Debug.Log("goodfeel is: "+goodfeel);
		AudioClip c = null;
		
		if (dialogdata != null)
		{
			GAction action = dialogdata.getAction(GDialog.tabsel,GDialog.itemsel);
			bool refuse = false;
			if (action==null)
			{
				return;
			}
			// Clearing the schedule, the camera source and every prop first means no part of the
			// previous action fires after a new one starts.
			job.playAudioTime = float.PositiveInfinity;
			job.playDaojuTime = float.PositiveInfinity;
			job.playParticleTime = float.PositiveInfinity;
			if (cameraAudioSource.isPlaying)
				OnActionClick.cameraAudioSource.Stop();
			//上一个job立刻停止
			DaojuArray daojus = (DaojuArray) GameObject.FindWithTag("DaojuArray").GetComponent("DaojuArray");
			int i = 0;
			GameObject daoju = null;
			for (i=0;i<daojus.ar.Length;i++)
			{
				daoju = daojus.ar[i];
				if (daoju != null)
					daoju.active = false;
			}
			
			// Random actions are refused about half the time, whatever the score.
			if (action.isrand)
			{
				float drand = UnityEngine.Random.Range(0f,1f);
				if (drand>0.5f)
					refuse = true;
				else
					refuse = false;
			}
			
			// A refusal plays the refusal animation, optional voice clip and message, and
			// schedules nothing.
			if (goodfeel<action.goodfeel || refuse)
			{
				girl.animation.CrossFade(action.refuseAnimation,0.2f,PlayMode.StopAll);
				if (action.refuseSayAudio != null && action.refuseSayAudio.Length>0)
				{
					c = (AudioClip)Resources.Load("Talk/"+action.refuseSayAudio,typeof(AudioClip));
					if (c!=null && PlayerData.getVoice())
						playAudio(c);
				}
				
				GirlSay.sayword(action.refuseMessage);
			}
			else
			{
				string animation = action.animation;
				string audioname = action.audio;
				if (action.multipleAnimation)
				{
					// Animation and audio names are split on ';' and share one random index, so
					// "a;b" with "x;y" and index 1 gives "b" and "y".
					var arr = action.animation.Split(new char[]{';'});
					var arr2 =action.audio.Split(new char[]{';'});
					var rand = UnityEngine.Random.Range(0,arr.Length);
					animation = arr[rand];
					audioname = arr2[rand];
					Debug.Log("nameArr:"+arr+" rand:"+rand);
				}
				girl.animation.CrossFadeQueued(animation,0.2f,QueueMode.PlayNow,PlayMode.StopAll);
				if (action.sayAudio != null && action.sayAudio.Length>0)
				{
					c = (AudioClip)Resources.Load("Talk/"+action.sayAudio,typeof(AudioClip));
					if (c!=null && PlayerData.getVoice())
						playAudio(c);
				}
				if (action.adjustCamera)
				{
					 MoveCamera2 mc2 = (MoveCamera2) Camera.main.GetComponent("MoveCamera2");
					 if (mc2!=null)
					 	mc2.AdjustCamera(action.cameraHeight );
				}
				else
				{
					 MoveCamera2 mc2 = (MoveCamera2) Camera.main.GetComponent("MoveCamera2");
					 if (mc2!=null)
					 	mc2.ResetCamera();
				}
				
				if (action.message != null && action.message.Length>0)
					GirlSay.sayword(action.message);

				//获取对应于audioname的AudioSource对象
				AudioSource obj = null;
				// AudioSources are looked up by object name once and cached; names with no
				// matching object are not cached and are searched again on later clicks.
				if (hash.ContainsKey(audioname))
				{
					obj = (AudioSource)hash[audioname];
				}
				else
				{
					GameObject go = GameObject.Find(audioname);
					if (go!=null)
					{
		  				obj =(AudioSource)go.GetComponent("AudioSource");
						hash.Add(audioname,obj);
					}
				}
				
				//启用道具
				int[] daojuIndexs = action.enableObjects;
				GameObject daoju2 = null;
				// Props are enabled at once, including children, and Update hides them again after
				// action.duration.
				if (daojuIndexs!= null && daojuIndexs.Length>0)
				{
					foreach(int  k in daojuIndexs)
					{
						if (k<daojus.ar.Length)
						{
							daoju2 = daojus.ar[k];
							if (daoju2 != null)
							{
								daoju2.SetActiveRecursively(true);
								Debug.Log("dj "+daoju2.name+" active");
							}
							else
								print(k+" gameobject null");
						}
					}
				}
				
				//获取对应于particleName的ParticleSystem对象
				GameObject go2 = null;
				ParticleSystem particle = null;
				if (action.particleName != null && action.particleName.Length>0)
				{
					go2 = GameObject.Find(action.particleName);
					if (go2!=null)
					{
						particle=(ParticleSystem)go2.GetComponent("ParticleSystem");
					}
				}
					
				job.myAudio = obj;
				job.myParticle = particle;
				job.myDaojuIndexs = action.enableObjects;
				
				// Each part is scheduled only if its object was found; the others stay at
				// infinity.
				if (obj!=null)
					job.playAudioTime = Time.time+action.audioDelay;
				if (particle!=null)
					job.playParticleTime = Time.time + action.particlePlayDelay;
				
				if (action.enableObjects != null && action.enableObjects.Length>0)
					job.playDaojuTime = Time.time + action.duration;
			}
		}
		
	}
}
