// The start: plays the level given as the argument (1 to 20, 1 by default) from the commands typed
// on standard input, one a line, and prints the scene after Start and after each command.
using System;

int level = 1;
if (args.Length > 0 && !(int.TryParse(args[0], out level) && level >= 1 && level <= 20))
{
    Console.Error.WriteLine("usage: dotnet run --project example -- [LEVEL from 1 to 20]");
    return 1;
}
Scene scene = new Scene(level);
Console.WriteLine(scene.Print());
string line;
while ((line = Console.ReadLine()) != null)
{
    Console.WriteLine(scene.Run(line) ? scene.Print() : "unknown command: " + line);
}
return 0;
