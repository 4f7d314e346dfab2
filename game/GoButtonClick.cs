/*
 * Settles a dice throw. A click starts the throw state. Each frame, Update waits until three
 * seconds have passed and all three dice bodies are at rest, then reads each die's upward face. It
 * compares the small, big or triple result with the player's pick, pays or records a loss, saves
 * the gold and puts the dice back. GameStat holds the shared state, and calresult keeps a throw
 * from being settled more than once.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class GoButtonClick : MonoBehaviour
{
    private GameObject s1;
    private GameObject s2;
    private GameObject s3;
    private int p1;
    private int p2;
    private int p3;
    public Animation nextAnimation;
    public UILabel ge;
    public UILabel shi;
    public UILabel bai;
    public UILabel qian;
    public GameObject lose;
    public GameObject win;

    public virtual void Awake()
    {
        s1 = GameObject.Find("saizi1");
        s2 = GameObject.Find("saizi2");
        s3 = GameObject.Find("saizi3");
    }

    public virtual void Update()
    {
        if (!GameStat.isThrownState) return;
        // go is cleared one second after the click; settlement needs three seconds and all three
        // dice at rest.
        if (Time.time - GameStat.gotime > 1) GameStat.go = false;
        if (Time.time - GameStat.gotime > 3 &&
            !GameStat.calresult &&
            isStop(s1) && isStop(s2) && isStop(s3))
        {
            int ret = calResult();
            string r = "(" + p1 + "," + p2 + "," + p3 + ") ";
            GameStat.message = GameStat.message + ("\n结果是:" + r + resultToStr(ret) + "。");
            if (ret == GameStat.mai)
            {
                GameStat.message = GameStat.message + "\n你赢了!";
                // On a win the stake is added back plus the payout: a 100 bet on small adds 200,
                // and a matched triple adds 100 + 15000.
                int newGold = calPeilv(ret, GameStat.xiazhu);
                GameStat.goldcount = GameStat.goldcount + GameStat.xiazhu;
                GameStat.goldcount = GameStat.goldcount + newGold;
                win.gameObject.SetActiveRecursively(true);
                PlayerData.setGold(GameStat.goldcount);
            }
            else
            {
                GameStat.message = GameStat.message + "\n你输了!";
                lose.gameObject.SetActiveRecursively(true);
                PlayerData.setGold(GameStat.goldcount);
            }
            resetSaizi();
            GameStat.calresult = true;
            if (GameStat.goldcount > 0) nextAnimation.gameObject.SetActiveRecursively(true);
            else
            {
                nextAnimation.gameObject.active = false;
                GameStat.message = "你输光了!\n下次再来!";
            }
            // When the remaining gold can't cover the current bet, the digit labels and the
            // BetValue digits are all zeroed.
            if (GameStat.goldcount - BetValue.getBetValue() < 0)
            {
                ge.text = "0";
                shi.text = "0";
                bai.text = "0";
                qian.text = "0";
                BetValue.ge = 0;
                BetValue.shi = 0;
                BetValue.bai = 0;
                BetValue.qian = 0;
            }
        }
    }

    public virtual void OnClick()
    {
        // gotime is the start point for Update's one-second and three-second checks, and clearing
        // calresult allows the next settlement.
        GameStat.go = true;
        GameStat.gotime = Time.time;
        GameStat.isThrownState = true;
        GameStat.calresult = false;
    }

    public virtual int getPoint(Transform transform)
    {
        // World up is expressed in the die's local frame; the axis with the largest component
        // faces up and its sign picks the face, so local (0.1, -0.9, 0.2) gives y, negative, which
        // is 3.
        Vector3 vector = transform.InverseTransformDirection(0f, 1f, 0f);
        float v1 = Mathf.Abs(vector.x);
        float v2 = Mathf.Abs(vector.y);
        float v3 = Mathf.Abs(vector.z);
        if (v1 > v2)
        {
            if (v1 > v3)
            {
                return vector.x > 0 ? 2 : 5;
            }
            else
            {
                return vector.z > 0 ? 6 : 1;
            }
        }
        else
        {
            if (v2 > v3)
            {
                return vector.y > 0 ? 4 : 3;
            }
            else
            {
                return vector.z > 0 ? 6 : 1;
            }
        }
    }

    public virtual string resultToStr(int res)
    {
        return res == 0 ? "小" :
            res == 1 ? "大" : string.Empty;
    }

    public virtual int calResult()
    {
        p1 = getPoint(s1.transform);
        p2 = getPoint(s2.transform);
        p3 = getPoint(s3.transform);
        // Returns 0 for a total of 3 to 10, 1 for 11 to 18, and minus the face value for a triple,
        // so (4,4,4) gives -4.
        if (p1 == p2 && p2 == p3) return -p1;
        int sum = p1 + p2 + p3;
        return sum <= 10 ? 0 : 1;
    }

    public virtual int calPeilv(int res, int zhu)
    {
        // Small or big pays even money; any other result pays 150 times the stake.
        return (res == 0 || res == 1) ? zhu : zhu * 150;
    }

    public virtual bool isStop(GameObject s)
    {
        Rigidbody body = s.rigidbody;
        if (body)
        {
            Vector3 v = body.velocity;
            Vector3 v2 = body.angularVelocity;
            // Both squared speeds must be under 0.001, so linear and angular speed must be below
            // about 0.032.
            if (v.sqrMagnitude < 0.001f && v2.sqrMagnitude < 0.001f)
                return true;
        }
        return false;
    }

    public virtual void resetSaizi()
    {
        // Each die needs a Zhi component; its stored pose is restored, thrown is cleared and
        // gravity is turned off.
        Zhi script = (Zhi)s1.GetComponent("Zhi");
        s1.transform.position = script.myOldPosition;
        s1.transform.rotation = script.myOldRotation;
        script.thrown = false;
        s1.rigidbody.useGravity = false;
        script = (Zhi)s2.GetComponent("Zhi");
        s2.transform.position = script.myOldPosition;
        s2.transform.rotation = script.myOldRotation;
        script.thrown = false;
        s2.rigidbody.useGravity = false;
        script = (Zhi)s3.GetComponent("Zhi");
        s3.transform.position = script.myOldPosition;
        s3.transform.rotation = script.myOldRotation;
        script.thrown = false;
        s3.rigidbody.useGravity = false;
    }
}
