// Reads the host's commands from standard input, one a line; see Host.cs and the README.
string line;
Host host = new Host();
while ((line = System.Console.ReadLine()) != null)
	host.Execute(line);
host.End();
