namespace OptiDriver{ 
	// The settings that the command file sets and Form1 reads.
	public class Estado{ 
		public string CommandFileName="";
		public string LogFileName="";
		public string EndFileName="";
		public string DownloadDataFileName="";
		public string IpAddress="";
		public int IpPort=0;
		public int RegisterNum=1;
		public bool Fail=false;
		public bool EndFile=false;
		public bool Result=false;
		public bool Visible=true;
		public bool DownloadFileAppendMode=false;
		public bool EncryptFiles=false;
		public bool NewFile=false;
	}
}
