// The phone's stand-in: the user at the console. Shows the screen, reads a command, does it, shows the screen again.
//   dotnet run --project example/PhoneHost -- [--data <folder>] [--package <folder>] [--version <x.y.z>]
//   commands: tap <text> | type <field> <value> | back | refresh | resume | online | offline | link <url> | screen | quit
using PhoneHost;

var options = new PhoneOptions();
for (var i = 0; i + 1 < args.Length; i += 2)
{
    switch (args[i])
    {
        case "--data": options.DataFolder = args[i + 1]; break;
        case "--package": options.PackageFolder = args[i + 1]; break;
        case "--version": options.Version = args[i + 1]; break;
    }
}

var phone = await Phone.StartAsync(options);
Console.WriteLine(phone.Screen());
while (Console.ReadLine() is { } line)
{
    var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0) continue;
    var rest = words.Length > 1 ? words[1] : "";
    try
    {
        switch (words[0])
        {
            case "quit": return;
            case "tap": await phone.Tap(rest); break;
            case "type":
                // a field name with spaces goes in quotes: type "E-Mail Adresse" anna@example.org
                var field = rest.StartsWith('"') ? rest[1..].Split('"', 2) : rest.Split(' ', 2);
                await phone.Type(field[0], field.Length > 1 ? field[1].Trim() : "");
                break;
            case "back": await phone.Back(); break;
            case "refresh": await phone.Refresh(); break;
            case "resume": await phone.Resume(); break;
#if PHONE_APP
            case "link": await phone.OpenLink(rest); break;
#endif
            case "online": phone.Online = true; await phone.Settle(); break;
            case "offline": phone.Online = false; await phone.Settle(); break;
            case "screen": await phone.Settle(); break;
            default: Console.WriteLine("commands: tap <text> | type <field> <value> | back | refresh | resume | online | offline | link <url> | screen | quit"); continue;
        }
    }
    catch (Exception e)
    {
        Console.WriteLine("! " + e.Message);
    }
    Console.WriteLine("----");
    Console.WriteLine(phone.Screen());
}
