// The console form of the game server stand-in. Standard input takes two orders, each with the
// type id and the message bytes in hex:
//   reply <rpc type> <hex>   queue a reply for the next request of that type
//   push <ptc type> <hex>    push a notification to the client
// Every frame received is printed.
using System;

int port = args.Length > 0 ? int.Parse(args[0]) : 0;
using (GameServer.GameServer server = new GameServer.GameServer(port))
{
	server.OnReceived = f => Console.WriteLine("received type {0} kind {1} seq {2} data {3}", f.Type, f.Kind, f.Seq, Convert.ToHexString(f.Data));
	Console.WriteLine("listening on 127.0.0.1:{0}", server.Port);
	string line;
	while ((line = Console.ReadLine()) != null)
	{
		string[] parts = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (parts.Length < 2)
		{
			continue;
		}
		byte[] data = Convert.FromHexString(parts.Length > 2 ? parts[2] : "");
		uint type = uint.Parse(parts[1]);
		if (parts[0] == "reply")
		{
			server.QueueReply(type, data);
			Console.WriteLine("reply queued for type {0}", type);
		}
		else if (parts[0] == "push")
		{
			Console.WriteLine(server.Push(type, data) ? "pushed type {0}" : "no client to push type {0} to", type);
		}
	}
}
