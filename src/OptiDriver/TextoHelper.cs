/*
 * Maps numeric text ids and Results values to fixed English strings. Only the ids and values that
 * have a case return text; any other input returns an empty string.
 */
namespace OptiDriver{ 
	public class TextoHelper{ 
		/// <summary>
		/// The ids are sparse. For example, 16 and 17 give "Processing started" and "Processing
		/// ended", which the tests see on the log's START and END lines.
		/// </summary>
		public string GetText(int id){ 
			switch(id){ 
				case 1: return "OptiDriver";
				case 3: return "Uploading file";
				case 6: return "Command:";
				case 8: return "Records:";
				case 15: return "The command file has been processed.";
				case 16: return "Processing started";
				case 17: return "Processing ended";
				case 31: return "Exit";
				default: return "";
			}
		}
		public string GetStatusText(Results res){ 
			switch(res){ 
				case Results.OK: return "OK";
				case Results.InvalidCmd: return "Invalid command";
				case Results.ErrorOpenCmdFile: return "Cannot open the command file";
				case Results.InvalidParameter: return "Invalid parameter";
				case Results.CommError: return "Communication error";
				case Results.ErrorOpenFile: return "Cannot open the file";
				case Results.ErrorWtringFile: return "Error writing the file";
				case Results.InvalidFunction: return "Invalid function";
				case Results.UnknowReport: return "Unknown report";
				default: return "";
			}
		}
	}
}
