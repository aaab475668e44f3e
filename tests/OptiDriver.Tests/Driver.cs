/*
 * Writes a command file into a fresh temporary folder, runs the built OptiDriver.exe there under
 * mono, and returns its exit code. Log then reads back the log from the same folder. StartRegister
 * launches the Register program with dotnet on a free loopback port. Root is found once for all
 * instances.
 */
using System.Diagnostics;using System.Net;using System.Net.Sockets;
namespace OptiDriver.Tests{ 
	// Runs the built program under Mono in a folder of its own, as its users do.
	public class Driver{ 
		static readonly string Root=FindRoot();
		public readonly string Dir=Directory.CreateTempSubdirectory("optidriver").FullName;
		static string FindRoot(){ 
			string d=AppContext.BaseDirectory;
			while(!Directory.Exists(Path.Combine(d,"src","OptiDriver"))) d=Path.GetDirectoryName(d);
			return d;
		}
		public string FilePath(string name){ return Path.Combine(Dir,name);}
		public int Run(string commands,params string[] args){ 
			// The command file is named by the first argument, else OptiDriver.cmd. Null commands
			// leaves any existing file as it is.
			if(commands!=null) File.WriteAllText(FilePath(args.Length>0?args[0]:"OptiDriver.cmd"),commands);
			ProcessStartInfo psi=new ProcessStartInfo("mono"){ WorkingDirectory=Dir};
			psi.ArgumentList.Add(Path.Combine(Root,"src","OptiDriver","bin","Debug","net48","OptiDriver.exe"));
			foreach(string a in args) psi.ArgumentList.Add(a);
			psi.Environment["MONO_IOMAP"]="all";
			using Process p=Process.Start(psi);
			bool ended=p.WaitForExit(60000);
			// After 60 seconds the whole process tree is killed before the assert fails.
			if(!ended) p.Kill(true);
			Assert.True(ended,"the program did not end by itself");
			return p.ExitCode;
		}
		// The log's lines without their time stamps.
		public string[] Log(string name="OptiDriver.log"){ 
			// Keeps what follows the first comma. A line with no comma stays whole, as IndexOf
			// gives -1.
			return File.ReadAllLines(FilePath(name)).Select(l => l.Substring(l.IndexOf(',')+1)).ToArray();
		}
		public static int FreePort(){ 
			TcpListener l=new TcpListener(IPAddress.Loopback,0);
			// Port 0 lets the system choose; the port is released so Register can bind it.
			l.Start();int port=((IPEndPoint)l.LocalEndpoint).Port;l.Stop();
			return port;
		}
		// Starts the register stand-in on a free loopback port, its data in the folder "reg".
		public Process StartRegister(out int port){ 
			port=FreePort();
			Directory.CreateDirectory(FilePath("reg"));
			ProcessStartInfo psi=new ProcessStartInfo("dotnet"){ RedirectStandardOutput=true};
			psi.ArgumentList.Add(Path.Combine(Root,"stubs","Register","bin","Debug","net10.0","Register.dll"));
			psi.ArgumentList.Add(port.ToString());
			psi.ArgumentList.Add(FilePath("reg"));
			Process p=Process.Start(psi);
			p.StandardOutput.ReadLine();
			return p;
		}
	}
}
