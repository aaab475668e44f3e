// Stand-in for the cash register that OptiDriver talks to: not the device, only the protocol as
// Form1 speaks it. Usage: Register PORT FOLDER. It listens on 127.0.0.1:PORT, serves one connection
// at a time, answers a request with the lines of FOLDER/<request>.txt and appends uploads to
// FOLDER/upload.txt.
using System;using System.IO;using System.Net;using System.Net.Sockets;using System.Text;
namespace Register{ 
	static class Program{ 
		static void Main(string[] args){ 
			int port=Convert.ToInt32(args[0]);
			string folder=args[1];
			TcpListener listener=new TcpListener(IPAddress.Loopback,port);
			listener.Start();
			Console.WriteLine("Register listening on 127.0.0.1:"+port);
			while(true){ 
				TcpClient client=listener.AcceptTcpClient();
				try{ Serve(client.GetStream(),folder);}catch(Exception ex){ Console.WriteLine(ex.Message);}
				client.Close();
			}
		}
		static void Serve(NetworkStream stream,string folder){ 
			// A request comes in one write with no line end.
			byte[] buf=new byte[2048];
			int n=stream.Read(buf,0,buf.Length);
			if(n<=0) return;
			string req=Encoding.ASCII.GetString(buf,0,n);
			if(req=="U"){ 
				stream.WriteByte(49);
				StreamReader sr=new StreamReader(stream,Encoding.ASCII);
				StringBuilder lines=new StringBuilder();
				string line=sr.ReadLine();
				while(line!=null && line!="*EOF*"){ lines.Append(line+"\n");line=sr.ReadLine();}
				File.AppendAllText(Path.Combine(folder,"upload.txt"),lines.ToString());
				stream.WriteByte(50);
				return;
			}
			string file=Path.Combine(folder,req+".txt");
			bool found=File.Exists(file);
			StringBuilder reply=new StringBuilder();
			if(found){ 
				foreach(string l in File.ReadAllLines(file)) reply.Append(l+"\n");
			}else{ 
				reply.Append(req.StartsWith("R")?"UnknownReport\n":"Invalidfile\n");
			}
			reply.Append("*EOF*\n");
			byte[] data=Encoding.ASCII.GetBytes(reply.ToString());
			stream.Write(data,0,data.Length);
			// After a clean report the program acknowledges with '2'.
			if(found && req.StartsWith("R")) stream.ReadByte();
		}
	}
}
