// Starts one clock stand-in on 127.0.0.1 and keeps it running until Enter (or end of input):
//   ClockStandIn.exe cipherlab <port> [<badge>@<yyyyMMddHHmmss>[@<event>] ...]
//   ClockStandIn.exe wx100 <port> [<control port, 65535>] [punches as above]
//   ClockStandIn.exe lorritor [<port, 59005>] [<reply port, 59094>] [punches as above]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;

namespace ClockStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            List<int> ports = new List<int>();
            List<StandInPunch> punches = new List<StandInPunch>();
            for (int i = 1; i < args.Length; i++)
            {
                string[] parts = args[i].Split('@');
                if (parts.Length == 1)
                    ports.Add(int.Parse(args[i]));
                else
                    punches.Add(new StandInPunch(parts[0], DateTime.ParseExact(parts[1], "yyyyMMddHHmmss", CultureInfo.InvariantCulture),
                        parts.Length > 2 ? int.Parse(parts[2]) : 0));
            }
            ports.AddRange(new[] { 0, 0 });
            if (args.Length > 0 && args[0].ToLowerInvariant() == "lorritor" && ports[0] == 0)
                ports[0] = 59005;

            StandInClock clock;
            switch (args.Length > 0 ? args[0].ToLowerInvariant() : "")
            {
                case "cipherlab": clock = new CipherLabStandIn(ports[0]); break;
                case "wx100": clock = new Wx100StandIn(ports[0], ports[1] == 0 ? 65535 : ports[1]); break;
                case "lorritor": clock = new LorritorStandIn(ports[0], ports[1] == 0 ? 59094 : ports[1]); break;
                default:
                    Console.Error.WriteLine("usage: ClockStandIn.exe cipherlab|wx100|lorritor <port> [<second port>] [<badge>@<yyyyMMddHHmmss>[@<event>] ...]");
                    return 2;
            }
            foreach (StandInPunch punch in punches)
                clock.AddPunch(punch);
            clock.Start();
            Console.WriteLine("{0} clock stand-in on 127.0.0.1:{1}", args[0], ports[0]);
            if (Console.In.ReadLine() == null)
                Thread.Sleep(Timeout.Infinite);
            clock.Dispose();
            return 0;
        }
    }
}
