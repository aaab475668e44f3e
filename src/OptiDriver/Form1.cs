/*
 * Runs a batch of KEY=VALUE commands from a text file against a remote device over TCP and records
 * each command in a comma-separated log. When the form is first shown, Form1_Shown picks the file
 * names from the arguments, opens the log and passes each non-empty line to ProcessCommand, which
 * splits the line and dispatches on the key. Setting commands only change the shared Estado, so
 * IP, REGISTER, IPPORT and the file commands must come before the COMMAND or UPLOAD lines that
 * read them. Those lines reach the device through DownloadCommand, UploadCommand or Upload, which
 * get the address from GetIP and exchange newline-terminated ASCII lines closed by *EOF*. At the
 * end, an optional end file receives the last non-OK result, or OK if there was none.
 */
using System;using System.Windows.Forms;using System.Collections.Generic;using System.Net.Sockets;using System.IO;using System.Text; 
namespace OptiDriver{ 
	public class Form1 : Form{ 
		string[] argumentos;
		/// <summary>
		/// Log writer shared by every command: it is opened in Form1_Shown, replaced by CLEARLOG
		/// and closed after the command loop.
		/// </summary>
		private static StreamWriter sw;
		private System.ComponentModel.IContainer components;
		private Button button1;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private TextoHelper txthelper=new TextoHelper();
		/// <summary>
		/// Settings that persist from one command to the next, so the order of lines in the command
		/// file decides what each network command uses.
		/// </summary>
		private Estado estado=new Estado();
		/// <summary>
		/// Only the arguments are stored here; the work runs in Form1_Shown, after the window has
		/// appeared.
		/// </summary>
		public Form1(string[] args){ 
			argumentos=args;
			InitializeComponent();
			Shown+=Form1_Shown;
			button1.Text=txthelper.GetText(31);
			button1.Click+=Button1_Click;
			Text=txthelper.GetText(1);
		}
		private void Button1_Click(object sender,EventArgs e){ Application.Exit();}
		private void Form1_Shown(object sender,EventArgs e){ 
			Results res=Results.OK,rex=Results.OK;
			label2.Visible=false;
			label4.Visible=false;
			label1.Text=txthelper.GetText(6);
			label3.Text=txthelper.GetText(8);
			// With no arguments, or three or more, the default names are used. With two arguments
			// the end file is named after the log, so "run.log" gives "run.log.end".
			switch (argumentos.Length){ 
				case 0: estado.CommandFileName="OptiDriver.cmd";estado.LogFileName="OptiDriver.log";estado.EndFileName="OptiDriver.end";break;
				case 1: estado.CommandFileName=argumentos[0];estado.LogFileName="OptiDriver.log";estado.EndFileName="OptiDriver.end";break;
				case 2:	
					estado.CommandFileName=argumentos[0];
					estado.LogFileName=argumentos[1];
					estado.EndFileName=argumentos[1]+".end";
					break;
				default: estado.CommandFileName="OptiDriver.cmd";estado.LogFileName="OptiDriver.log";estado.EndFileName="OptiDriver.end";break;
			}
			string linea="1";
			try{ 
				// The log is opened in append mode. Every row is timestamp, command, argument,
				// numeric result code and status text.
				sw=new StreamWriter(estado.LogFileName,true);
				sw.WriteLine(DateTime.Now.ToString("yyyy/MM/dd HH:mm.ss")+",START,"+txthelper.GetText(16)+ ",0," +txthelper.GetStatusText(Results.OK));
				if(File.Exists(estado.CommandFileName)){ 
					StreamReader str=new StreamReader(estado.CommandFileName);
					// linea starts non-null so the loop is entered. On the final pass ReadLine
					// returns null, ProcessCommand is skipped, and the previous res is checked
					// again without changing rex.
					while (linea != null){ 
						linea=str.ReadLine();
						if (!string.IsNullOrEmpty(linea)) res=ProcessCommand(linea);
						// rex keeps the latest failure, not the first. For the codes OK,
						// InvalidCmd, OK, CommError, the end file gets CommError.
						if(res!=Results.OK) rex=res;
						// With FAIL=1 the first failing line stops the batch, but the END row is
						// still logged.
						if(res!=Results.OK && estado.Fail) break;
					} 
					str.Close();
					sw.WriteLine(DateTime.Now.ToString("yyyy/MM/dd HH:mm.ss")+",END,"+txthelper.GetText(17)+ ",0," +txthelper.GetStatusText(Results.OK));
				}else{ sw.WriteLine(DateTime.Now.ToString("yyyy/MM/dd HH:mm.ss")+", , ,2," +txthelper.GetStatusText(Results.ErrorOpenCmdFile));}
				sw.Close();
				if(estado.EndFile){ 
					try{
						StreamWriter str=new StreamWriter(estado.EndFileName,false);
						str.WriteLine(rex.ToString("d"));
						str.Close();
					}catch{ }
				}
				// The message box appears only when RESULT=1 was given and VISIBLE=0 did not hide
				// the form.
				if(estado.Result && estado.Visible){ 
					MessageBox.Show(txthelper.GetText(15),txthelper.GetText(1),MessageBoxButtons.OK);
					Application.Exit();
				}else{ Application.Exit(); }
			}catch { Environment.ExitCode=(int)Results.ErrorOpenFile;Application.Exit(); }
		}
		private Results ProcessCommand(string cmd){ 
			Results res=Results.OK;cmd=cmd.Trim();
			try{ 
				// The line needs exactly one '='. "A=B=C" splits into three parts and is logged as
				// InvalidCmd.
				string[] parts=cmd.Split(new char[]{'='});
				if(parts.Length==2){ 
					res=ProcessCommand(parts[0],parts[1]);
					// The row is written after the command runs, so after CLEARLOG this row is the
					// first one in the emptied log.
					sw.WriteLine(DateTime.Now.ToString("yyyy/MM/dd HH:mm.ss")+","+parts[0]+","+parts[1]+","+res.ToString("d")+","+txthelper.GetStatusText(res));
				}else{ 
					res=Results.InvalidCmd;
					sw.WriteLine(DateTime.Now.ToString("yyyy/MM/dd HH:mm.ss")+","+cmd+", ,"+res.ToString("d")+"," + txthelper.GetStatusText(res));
				}
			}catch(Exception){ res=Results.InvalidCmd;}
			return res;
		}
		private Results ProcessCommand(string cmd,string cmdA){ 
			Results res=Results.OK;
			// An empty value, as in "ABORT=", is rejected before any key is checked.
			if(string.IsNullOrEmpty(cmdA)) {return Results.InvalidParameter;}
			switch(cmd){ 
				case "ABORT":
					// Flag keys treat only "1" as on; any other value turns the flag off.
					if(cmdA=="1") {button1.Enabled=true;} else {button1.Enabled=false;}
					break;
				case "COMMAND":
					res=DownloadCommand(cmdA);
					label2.Visible=true;
					label2.Text=cmdA;
					break;
					
				case "VISIBLE":
					// Only "0" hides the form; any other value leaves it visible.
					if(cmdA=="0"){ estado.Visible=false;Hide(); }else{estado.Visible=true;}
					break;
					
				case "CLEARLOG":
					// The log is reopened with append set to false, which truncates it.
					sw.Close();sw=new StreamWriter(estado.LogFileName,false);
					break;
					
				case "ENDFILE":
					if(cmdA=="1"){ estado.EndFile=true;} else {estado.EndFile=false;}
					break;
				case  "FILE":
					estado.DownloadDataFileName=cmdA;
					estado.DownloadFileAppendMode=true;
					estado.EncryptFiles=false;
					break;
				case  "DFILE":
					string ext=Path.GetExtension(cmdA);
					string fn=Path.GetFileNameWithoutExtension(cmdA);
					string d=Path.GetDirectoryName(cmdA);
					if(string.IsNullOrEmpty(d)){ d=Path.GetDirectoryName(Application.ExecutablePath);}
					// The value is split into directory, name and extension, and a yyMMdd_HHmmss
					// stamp is inserted, so "sales.txt" becomes "<exe folder>\sales_<stamp>.txt".
					// A value with no directory falls back to the executable's folder.
					string di=DateTime.Now.ToString("yyMMdd_HHmmss");
					estado.DownloadDataFileName=d+@"\"+fn+"_"+di+ext;
					estado.DownloadFileAppendMode=true;
					estado.EncryptFiles=false;
					break;
				case "BFILE":
					estado.DownloadDataFileName=cmdA;
					estado.DownloadFileAppendMode=true;
					estado.EncryptFiles=true;
					break;
				case  "DBFILE":
					string extb=Path.GetExtension(cmdA);
					string fnb=Path.GetFileNameWithoutExtension(cmdA);
					string db=Path.GetDirectoryName(cmdA);
					if(string.IsNullOrEmpty(db)){ db=Path.GetDirectoryName(Application.ExecutablePath);}
					string dib=DateTime.Now.ToString("yyMMdd_HHmmss");
					estado.DownloadDataFileName=db+@"\"+fnb+"_"+dib+extb;
					estado.DownloadFileAppendMode=true;
					estado.EncryptFiles=true;
					break;
					
				case "NEWFILE":
					estado.DownloadDataFileName=cmdA;
					estado.DownloadFileAppendMode=false;
					estado.EncryptFiles=false;
					// NewFile makes only the next download overwrite the file; Download then
					// switches append mode back on.
					estado.NewFile=true;
					break;
				case "BNEWFILE":
					estado.DownloadDataFileName=cmdA;
					estado.DownloadFileAppendMode=false;
					estado.EncryptFiles=true;
					estado.NewFile=true;
					break;
					
				case "IPPORT":
					try{ estado.IpPort=Convert.ToInt32(cmdA);}catch{ res=Results.InvalidCmd;}
					break;
				case "IP":
					if(ValidIp(cmdA)) {estado.IpAddress=cmdA;}else{ res=Results.InvalidCmd;}
					break;
				case "UPLOAD":
					res=UploadCommand(cmdA);
					label2.Visible=true;
					label2.Text=txthelper.GetText(3);
					break;
				case "REGISTER":
					try{ estado.RegisterNum=Convert.ToInt32(cmdA);}catch{ res=Results.InvalidCmd;}
					break;
					
				case "RESULT":
					if(cmdA=="1"){ estado.Result=true;} else {estado.Result=false;}
					break;
					
				case "FAIL":
					if(cmdA=="1"){ estado.Fail=true;} else {estado.Fail=false;}
					break;
					
				case "WAIT":
					// Pauses the UI thread for the given number of milliseconds. A non-numeric or
					// out-of-range value gives InvalidCmd.
					try{ System.Threading.Thread.Sleep(Convert.ToInt32(cmdA));}catch{ res=Results.InvalidCmd;}
					break;
				default:
					res=Results.InvalidCmd;
					break;
			}
			return res;
		}
		
		private Results SendDateTime(string cmdA){
			Results res;
			// "SYSTEM" sends the local clock in the same 14-character layout that
			// ValidDateTimeFormat checks. Both forms go out through Upload with the prefix "2,".
			if(cmdA=="SYSTEM"){ 
				string str=DateTime.Now.ToString("HHmmssddMMyyyy");
				res=Upload("2,"+str);
			}else if(ValidDateTimeFormat(cmdA)){
				res=Upload("2,"+cmdA);
			}else{
				res=Results.InvalidCmd;
			}
			return res;
		}
		
		/// <summary>
		/// Expects HHmmssddMMyyyy. Building a DateTime rejects impossible values, so day 31 with
		/// month 04 fails, as do non-digit characters.
		/// </summary>
		private bool ValidDateTimeFormat(string cmdA){
			bool res=false;
			if(cmdA.Length==14){ 
				string hh,mm,ss,day,mon,year;
				hh=cmdA.Substring(0,	2);
				mm=cmdA.Substring(2,2);
				ss=cmdA.Substring(4,2);
				day=cmdA.Substring(6,2);
				mon=cmdA.Substring(8,2);
				year=cmdA.Substring(10,4);
				try{ 
					int ihh=Convert.ToInt32(hh);
					int imm=Convert.ToInt32(mm);
					int iss=Convert.ToInt32(ss);
					int iday=Convert.ToInt32(day);
					int imon=Convert.ToInt32(mon);
					int iyear=Convert.ToInt32(year);
					new DateTime(iyear,imon,iday,ihh,imm,iss);
					res=true;
				}catch{ }
			}
			return res;
		}
		
		/// <summary>
		/// Sends "U", then waits for one byte whose value is ignored. It then sends the payload
		/// line and a *EOF* line, and counts the send as written only if the reply byte is 50
		/// ('2').
		/// </summary>
		private Results Upload(string cmdA){ 
			Results res=Results.OK;
			string ip=GetIP();
			int cn=1;
			label4.Visible=true;
			label4.Text=cn.ToString();
			if(ip==""){ return Results.CommError;}
			TcpClient client=null;
			try{
				client=new TcpClient(ip,estado.IpPort);
				NetworkStream stream=client.GetStream();
				
				byte[] data=Encoding.ASCII.GetBytes("U");
				stream.Write(data, 0, data.Length);
				stream.ReadByte();
					
				data=Encoding.ASCII.GetBytes(cmdA+"\n");
				stream.Write(data, 0, data.Length);
				
				data=Encoding.ASCII.GetBytes("*EOF*\n");
				stream.Write(data, 0, data.Length);
				
				if(stream.ReadByte()!=50) { res=Results.ErrorWtringFile;}
				
				stream.Close();
				client.Close();
			}catch{ 
				if(client!=null) client.Close();
				res=Results.CommError;
			}
			label4.Visible=false;
			return res;
		}
		
		private Results UploadCommand(string cmdA){ 
			Results res=Results.OK;
			string line=@" ";int cn=1;
			string ip=GetIP();
			label4.Visible=true;
			label4.Text=cn.ToString();
			if(ip==""){ return Results.CommError;}
			// A missing file gives ErrorOpenFile without opening a connection.
			if(File.Exists(cmdA)){ 
				TcpClient client=null;StreamReader sr=null;
				try{
					client=new TcpClient(ip,estado.IpPort);
					NetworkStream stream=client.GetStream();
					sr=new StreamReader(cmdA);
					
					byte[] data=Encoding.ASCII.GetBytes("U");
					stream.Write(data, 0, data.Length);
					stream.ReadByte();
					
					while (line != null){ 
						line=sr.ReadLine();
						if (!string.IsNullOrEmpty(line)){ 
							// Lines without a comma are treated as Base64 from Encrypt, which
							// never outputs commas, and are decoded first. A line that is not
							// valid Base64 throws and ends the upload as CommError.
							if(!line.Contains(",")){ line=Decrypt(line);}
							data=Encoding.ASCII.GetBytes(line+"\n");
							stream.Write(data, 0, data.Length);
					
							cn++;
							label4.Text=cn.ToString();
					
							// The UI thread is busy sending, so Refresh repaints the line counter
							// by hand.
							Refresh();
						}
					}
					
					sr.Close();
					
					data=Encoding.ASCII.GetBytes("*EOF*\n");
					stream.Write(data, 0, data.Length);
					
					if(stream.ReadByte()!=50) { res=Results.ErrorWtringFile;}
				
					stream.Close();
					client.Close();
				}catch{ 
					if(sr!=null) sr.Close();
					if(client!=null) client.Close();
					res=Results.CommError;
				}
				label4.Visible=false;
			}else{ 
				res=Results.ErrorOpenFile;
			}
			
			return res;
		}
		
		private Results DownloadCommand(string cmdA){
			Results res=Results.OK;
			Reporte report=null;
			// The value is never empty here because ProcessCommand rejects empty values. Its first
			// letter selects D (data file), T (date and time), R (coded report) or J (fixed
			// report).
			string main=cmdA.Substring(0,1);
			string ip=GetIP();
			if(ip!=""){ 
				switch(main){ 
					case "D":
						// "D" plus a name is sent as "D,<name>,0". The reply is not acknowledged,
						// because comando is "D".
						res=Download(ip,estado.IpPort,"D,"+cmdA.Substring(1,cmdA.Length-1)+",0","D");
						break;
					case "T":
						res=SendDateTime(cmdA.Substring(1));
						break;
					case "R":
						report=GetReportObject(cmdA);
						if(report!=null){ 
							string stcom="R,";
							stcom=stcom+report.GetRepType+",";
							stcom=stcom+report.GetMode+",";
							// "d" gives the numeric value of the file type, not its name.
							stcom=stcom+report.File.ToString("d")+",";
							stcom=stcom+report.Period.ToString()+",";
							stcom=stcom+report.GetRepPointer+",";
							stcom=stcom+report.PointerNum.ToString();
							res=Download(ip,estado.IpPort,stcom,"R");
						}else{ res=Results.InvalidParameter;}
						break;
						case "J":
						switch(cmdA.Substring(1,1)){ 
							case "Z":
							case "z":
								res=Download(ip,estado.IpPort,"R,S,Z,101,1,S,0","R");
								break;
							case "X":
							case "x":
								res=Download(ip,estado.IpPort,"R,S,X,101,1,S,0","R");
								break;
							case "C":
							case "c":
								res=Download(ip,estado.IpPort,"R,S,C,101,1,S,0","R");
								break;
							default:
								res=Results.InvalidParameter;
								break;
						}
						break;
					default:
						res=Results.InvalidParameter;
						break;
				}
			}
			else{res=Results.CommError;}
			return res;
		}
		
		private Results Download(string ip,int port,string cmd,string comando){ 
			Results res=Results.OK;
			int retry=5;
			Refresh();
			int cn=1;
			label4.Visible=true;
			label4.Text=cn.ToString();
			List<string> lines=null;
			// Up to five attempts; any socket error, early close or overlong line restarts the
			// whole exchange with a fresh line list, and a partial reply from the last failed
			// attempt is dropped, so a partial reply is never saved.
			while(retry!=0){ 
				TcpClient client=null;
				try{
					client=new TcpClient(ip,port);
					lines=new List<string>();
					NetworkStream stream=client.GetStream();
					// A device that stops answering for 3000 ms throws, which uses up one of the
					// retries.
					stream.ReadTimeout=3000;
					stream.WriteTimeout=3000;
					byte[] data=Encoding.ASCII.GetBytes(cmd);
					stream.Write(data, 0, data.Length);
					string mssg=string.Empty;
					// Replies are read one byte at a time up to '\n' into a 2048-byte buffer. End
					// of stream, or a line that does not fit, throws IOException and restarts the
					// attempt.
					while (mssg != "*EOF*"){ 
						data = new Byte[2048];
						byte line=0;
						int mssgLen=0;
						while(line!='\n'){ 
							int rb=stream.ReadByte();
							if(rb<0){ throw new IOException();}
							line=(byte)rb;	
							if(line==10){ 
								mssg = Encoding.ASCII.GetString(data,0,mssgLen);
								// Error replies are not stored. They set res, but reading goes on
								// until *EOF*.
								if (mssg != "*EOF*" && mssg!="Invalidfile" && mssg!="UnknownReport"){ 
									lines.Add(mssg);
								}
								if(mssg=="Invalidfile") {res=Results.InvalidFunction;}
								if(mssg=="UnknownReport") {res=Results.UnknowReport;}
					
							}else{ 
								if(mssgLen>=data.Length){ throw new IOException();}
								data[mssgLen]=line;mssgLen++;
							}
						}
					}
					// Byte 50 ('2') acknowledges a report only when it was received without an
					// error line.
					if(res==Results.OK && comando=="R"){ stream.Write(new Byte[]{50},0,1);}
					stream.Close();
					client.Close();
					retry=0;
				}catch{
					if(client!=null) client.Close();
					// retry counts down from 5, so the first failure shows "Retry 1".
					label2.Text="Retry "+(6-retry).ToString();
					Refresh();
					retry--;
					if(retry==0){ res=Results.CommError;lines=null;}
				}
			}
			try{
				// A reply with no data lines, such as one that holds only Invalidfile, leaves the
				// data file untouched.
				if(lines!=null && lines.Count>0){ 
					// Any failure while writing, including an unset file name, gives
					// ErrorWtringFile.
					StreamWriter dwfile=new StreamWriter(estado.DownloadDataFileName, estado.DownloadFileAppendMode);
					if(estado.NewFile){ estado.DownloadFileAppendMode=true;estado.NewFile=false;}
				
					foreach(string item in lines){ 
						if(estado.EncryptFiles){ 
							dwfile.WriteLine(Encrypt(item));
						}else{ 
							dwfile.WriteLine(item);
						}
						cn++;
						label4.Text=cn.ToString();
					}
				
					dwfile.Close();
				}
			}catch{ res=Results.ErrorWtringFile;}
			
			return res;
		}
		
		
		/// <summary>
		/// Converts the text to UTF-8 and then to Base64. Decrypt reverses this, and UploadCommand
		/// relies on it when it sends back files written by BFILE or DBFILE.
		/// </summary>
		private static string Encrypt(string texto){ 
			byte[] bytesTexto= System.Text.Encoding.UTF8.GetBytes(texto);
			return System.Convert.ToBase64String(bytesTexto);
		}
		
		private static string Decrypt(string encTexto){ 
			byte[] textoEnBytes= System.Convert.FromBase64String(encTexto);
			return System.Text.Encoding.UTF8.GetString(textoEnBytes);
		}
		
		private static bool ValidIp(string ipa){
			bool res=false;
			System.Net.IPAddress ipr;
			// IPAddress.TryParse alone also accepts short forms such as "10.1". Requiring four
			// non-empty dotted parts limits the value to full dotted-quad addresses.
			string[] parts=ipa.Split(new char[]{'.'},StringSplitOptions.RemoveEmptyEntries);
			if(parts.Length==4 && System.Net.IPAddress.TryParse(ipa,out ipr)) res=true;
			return res;
		}
		
		private string GetIP(){		
			string drv="";
			try{ 
				string[] parts=estado.IpAddress.Split(new char[]{'.'});
				int sp=Convert.ToInt32(parts[3]);
				sp=sp+estado.RegisterNum-1;
				drv=parts[0]+"."+parts[1]+"."+parts[2]+"."+sp.ToString();
				if(!ValidIp(drv)) {drv="";}
			}catch{ 
				
			}
			return drv;
		}
		
		private Reporte GetReportObject(string cmdA){ 
			Reporte res=null;
			// Only the text before the first ';' is parsed. Its characters 1 to 9 are: type (upper
			// case for single, lower case for consolidated), mode, a three-digit pointer number,
			// pointer kind, period digit 0–3 (stored as 1–4) and a two-digit file number.
			string[] pdata=cmdA.Split(new char[]{';'});
			char[] parts=pdata[0].ToCharArray();
			bool err=false;
			
			try{ 
				Reporte lr=new Reporte();
				switch(parts[1]){ 
					case 'S': lr.Type=RepTypes.System;lr.Consolidado=false;break;
					case 's': lr.Type=RepTypes.System;lr.Consolidado=true;break;
					case 'U': lr.Type=RepTypes.User;lr.Consolidado=false;break;
					case 'u': lr.Type=RepTypes.User;lr.Consolidado=true;break;
					default: err=true;break;
				}
				switch(parts[2]){ 
					case 'X':case 'x': lr.Mode=RepModes.X;break;
					case 'Z':case 'z': lr.Mode=RepModes.Z;break;
					case 'C':case 'c': lr.Mode=RepModes.C;break;
					default: err=true;break;
				}
				// A non-digit character here, or text shorter than ten characters, throws. The
				// catch then returns null, which the caller reports as InvalidParameter.
				int num=Convert.ToInt32(parts[3].ToString()+parts[4].ToString()+parts[5].ToString());
				lr.PointerNum=num;
				switch(parts[6]){ 
					case '0': lr.Pointer=RepPointers.Standard;break;
					case '1': lr.Pointer=RepPointers.Clerk;break;
					case '3': lr.Pointer=RepPointers.TimeZone;break;
					case '4': lr.Pointer=RepPointers.DayOfWeek;break;
					case '5': lr.Pointer=RepPointers.DayOfMonth;break;
					case '6': lr.Pointer=RepPointers.DateToDate;break;
					default: err=true;break;
				}
				switch(parts[7]){ 
					case '0':lr.Period=1;break;
					case '1':lr.Period=2;break;
					case '2':lr.Period=3;break;
					case '3':lr.Period=4;break;
					default: err=true;break;
				}
				int report=Convert.ToInt32(parts[8].ToString()+parts[9].ToString());
				// The two-digit number is cast directly to the enum.
				lr.File=(RepFilesTypes)report;
				// err collects invalid letters from every switch, so any bad field gives null.
				if(!err){res=lr;}
			}catch{}
			return res;
		}
		
		void button1_Click_1(object sender, EventArgs e)
		{
			
		}
		
		protected override void Dispose(bool disposing){ 
			if(disposing && components!=null){ components.Dispose();}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Builds a fixed 234×128 centred window with no control box. The captions set here are
		/// overwritten by the constructor and Form1_Shown.
		/// </summary>
		private void InitializeComponent(){ 
			button1=new Button();
			label1=new Label();
			label2=new Label();
			label3=new Label();
			label4=new Label();
			SuspendLayout();
			button1.Location=new System.Drawing.Point(78,82);
			button1.Name="button1";
			button1.Size=new System.Drawing.Size(75,34);
			button1.TabIndex=2;
			button1.Text="button1";
			button1.UseVisualStyleBackColor=true;
			button1.Click+=button1_Click_1;
			label1.AutoSize=true;
			label1.Location=new System.Drawing.Point(12,18);
			label1.Name="label1";
			label1.Size=new System.Drawing.Size(46,17);
			label1.TabIndex=4;
			label1.Text="label1";
			label2.AutoSize=true;
			label2.Location=new System.Drawing.Point(90,18);
			label2.Name="label2";
			label2.Size=new System.Drawing.Size(46,17);
			label2.TabIndex=6;
			label2.Text="label2";
			label3.AutoSize=true;
			label3.Location=new System.Drawing.Point(12,45);
			label3.Name="label3";
			label3.Size=new System.Drawing.Size(46,17);
			label3.TabIndex=7;
			label3.Text="label3";
			label4.AutoSize=true;
			label4.Location=new System.Drawing.Point(90,45);
			label4.Name="label4";
			label4.Size=new System.Drawing.Size(46,17);
			label4.TabIndex=9;
			label4.Text="label4";
			AutoScaleDimensions=new System.Drawing.SizeF(8F,16F);
			AutoScaleMode=AutoScaleMode.Font;
			ClientSize=new System.Drawing.Size(234,128);
			ControlBox=false;
			Controls.Add(label4);
			Controls.Add(label3);
			Controls.Add(label2);
			Controls.Add(label1);
			Controls.Add(button1);
			MaximizeBox=false;
			MinimizeBox=false;
			Name="Form1";
			ShowIcon=false;
			StartPosition=FormStartPosition.CenterScreen;
			Text="Form1";
			ResumeLayout(false);
			PerformLayout();
		}
	}
	
}
