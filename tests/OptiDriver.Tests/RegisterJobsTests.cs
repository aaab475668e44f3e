/*
 * Each test starts a register process on a local port and seeds its reply files under reg/. It
 * then runs command files against that process. A request maps to a reply file named by its
 * fields, e.g. COMMAND=D5 reads reg/D,5,0.txt, and uploads collect in reg/upload.txt. Dispose
 * kills the process and waits for it to exit.
 */
using System.Diagnostics;using System.Text;
namespace OptiDriver.Tests{ 
	// Downloads, data files, reports, the clock and uploads, through the register stand-in in stubs/Register.
	public class RegisterJobsTests : IDisposable{ 
		Driver drv=new Driver();
		Process register;
		int port;
		public RegisterJobsTests(){ 
			// StartRegister returns the bound port through out, and Header writes that port into
			// the IPPORT line.
			register=drv.StartRegister(out port);
			File.WriteAllText(drv.FilePath("reg/D,5,0.txt"),"one,1\ntwo,2\n");
		}
		public void Dispose(){ register.Kill();register.WaitForExit();}
		string Header(){ return "VISIBLE=0\nIP=127.0.0.1\nIPPORT="+port+"\n";}
		string Read(string name){ return File.ReadAllText(drv.FilePath(name));}
		static string B64(string s){ return Convert.ToBase64String(Encoding.UTF8.GetBytes(s));}
		[Fact]
		public void RegisterNumberOffsetsTheLastPartOfIp(){ 
			drv.Run("VISIBLE=0\nIP=127.0.0.0\nREGISTER=2\nIPPORT="+port+"\nFILE=data.txt\nCOMMAND=D5\n");
			Assert.Equal("COMMAND,D5,0,OK",drv.Log()[6]);
			Assert.Equal("one,1\ntwo,2\n",Read("data.txt"));
		}
		[Fact]
		public void DownloadAppendsToFile(){ 
			File.WriteAllText(drv.FilePath("data.txt"),"old\n");
			drv.Run(Header()+"FILE=data.txt\nCOMMAND=D5\nCOMMAND=D5\n");
			Assert.Equal("old\none,1\ntwo,2\none,1\ntwo,2\n",Read("data.txt"));
		}
		[Fact]
		public void NewFileOverwritesOnceThenAppends(){ 
			File.WriteAllText(drv.FilePath("data.txt"),"old\n");
			// NEWFILE truncates the file on the first download and appends on the second.
			drv.Run(Header()+"NEWFILE=data.txt\nCOMMAND=D5\nCOMMAND=D5\n");
			Assert.Equal("one,1\ntwo,2\none,1\ntwo,2\n",Read("data.txt"));
		}
		[Fact]
		public void DFileAddsTheTimeToTheName(){ 
			drv.Run(Header()+"DFILE="+drv.FilePath("data.txt")+"\nCOMMAND=D5\n");
			string file=Assert.Single(Directory.GetFiles(drv.Dir,"data_*.txt"));
			// The name gets an underscore, six digits, another underscore and six more digits
			// before the extension.
			Assert.Matches(@"data_\d{6}_\d{6}\.txt$",file);
			Assert.Equal("one,1\ntwo,2\n",File.ReadAllText(file));
		}
		[Fact]
		public void NoRegisterListeningIsCommError(){ 
			drv.Run("VISIBLE=0\nIP=127.0.0.1\nIPPORT="+Driver.FreePort()+"\nFILE=data.txt\nCOMMAND=D5\n");
			Assert.Equal("COMMAND,D5,4,Communication error",drv.Log()[5]);
			Assert.False(File.Exists(drv.FilePath("data.txt")));
		}
		[Fact]
		public void ReplyCutShortOnEveryAttemptIsNotSaved(){ 
			// The 3000-character line makes every reply arrive cut short, so the command ends with
			// 4 and no file is created.
			File.WriteAllText(drv.FilePath("reg/D,6,0.txt"),"one,1\n"+new string('x',3000)+"\n");
			drv.Run(Header()+"FILE=data.txt\nCOMMAND=D6\n");
			Assert.Equal("COMMAND,D6,4,Communication error",drv.Log()[5]);
			Assert.False(File.Exists(drv.FilePath("data.txt")));
		}
		[Fact]
		public void ReportsAreAskedForAsTheSpecSays(){ 
			File.WriteAllText(drv.FilePath("reg/R,S,X,12,1,S,1.txt"),"spec\n");
			File.WriteAllText(drv.FilePath("reg/R,u,Z,12,4,C,7.txt"),"user\n");
			File.WriteAllText(drv.FilePath("reg/R,S,Z,101,1,S,0.txt"),"jz\n");
			File.WriteAllText(drv.FilePath("reg/R,S,X,101,1,S,0.txt"),"jx\n");
			File.WriteAllText(drv.FilePath("reg/R,S,C,101,1,S,0.txt"),"jc\n");
			// RSX0010012 is requested as R,S,X,12,1,S,1, and RuZ0071312 as R,u,Z,12,4,C,7, with
			// lower case u for consolidated. JZ, JX and JC ask for report 101 in modes Z, X and C.
			drv.Run(Header()+"FILE=rep.txt\nCOMMAND=RSX0010012\nCOMMAND=RuZ0071312\nCOMMAND=JZ\nCOMMAND=JX\nCOMMAND=JC\n");
			Assert.Equal("spec\nuser\njz\njx\njc\n",Read("rep.txt"));
		}
		[Fact]
		public void RegisterRefusalsAndBadSpecsAreLogged(){ 
			// The register refuses D9 and report 99 with 7 and 8. Type Q, a bad digit, a short
			// spec and J with mode Q are rejected with 3.
			drv.Run(Header()+"FILE=rep.txt\nCOMMAND=D9\nCOMMAND=RSX0010099\nCOMMAND=RQX0010012\nCOMMAND=RSX0019012\nCOMMAND=RSX\nCOMMAND=JQ\n");
			Assert.Equal(new[]{ 
				"COMMAND,D9,7,Invalid function",
				"COMMAND,RSX0010099,8,Unknown report",
				"COMMAND,RQX0010012,3,Invalid parameter",
				"COMMAND,RSX0019012,3,Invalid parameter",
				"COMMAND,RSX,3,Invalid parameter",
				"COMMAND,JQ,3,Invalid parameter"},drv.Log()[5..11]);
			// None of the failing requests creates the output file.
			Assert.False(File.Exists(drv.FilePath("rep.txt")));
		}
		[Fact]
		public void BFileWritesBase64Lines(){ 
			drv.Run(Header()+"BFILE=data.txt\nCOMMAND=D5\n");
			// BFILE encodes each line's UTF-8 bytes as Base64 on its own, keeping the line breaks.
			Assert.Equal(B64("one,1")+"\n"+B64("two,2")+"\n",Read("data.txt"));
		}
		[Fact]
		public void ClockIsSentAsAnUpload(){ 
			// TSYSTEM sends the current clock as 2 followed by 14 digits. A given time is sent as
			// it is, while hour 99 or day 31 in month 02 is rejected with 1.
			drv.Run(Header()+"COMMAND=TSYSTEM\nCOMMAND=T12304501022025\nCOMMAND=T99000001022025\nCOMMAND=T12000031022025\n");
			string[] up=File.ReadAllLines(drv.FilePath("reg/upload.txt"));
			Assert.Matches(@"^2,\d{14}$",up[0]);
			Assert.Equal(new[]{ "2,12304501022025"},up[1..]);
			Assert.Equal(new[]{ "COMMAND,T99000001022025,1,Invalid command","COMMAND,T12000031022025,1,Invalid command"},drv.Log()[6..8]);
		}
		[Fact]
		public void UploadSendsLinesDecodingBase64(){ 
			File.WriteAllText(drv.FilePath("up.txt"),"plain,1\n"+B64("coded,2")+"\n");
			drv.Run(Header()+"UPLOAD=up.txt\nUPLOAD=missing.txt\n");
			// A line that decodes as Base64 is sent decoded, and any other line is sent as it is.
			Assert.Equal("plain,1\ncoded,2\n",Read("reg/upload.txt"));
			// A file that does not exist gives 5, and the run goes on.
			Assert.Equal(new[]{ "UPLOAD,up.txt,0,OK","UPLOAD,missing.txt,5,Cannot open the file"},drv.Log()[4..6]);
		}
	}
}
