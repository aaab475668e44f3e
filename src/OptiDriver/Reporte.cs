namespace OptiDriver{ 
	public enum RepTypes{ System,User }
	public enum RepModes{ X,Z,C }
	public enum RepPointers{ Standard,Clerk,TimeZone,DayOfWeek,DayOfMonth,DateToDate }
	// The report's file number, cast from the two digits of the command.
	public enum RepFilesTypes{ }
	// One report request; the Get properties give the fields of the "R,..." request.
	public class Reporte{ 
		public RepTypes Type;
		public bool Consolidado;
		public RepModes Mode;
		public int PointerNum;
		public RepPointers Pointer;
		public int Period;
		public RepFilesTypes File;
		public string GetRepType{ 
			get{ 
				string t=(Type==RepTypes.System)?"S":"U";
				// A consolidated report is asked for in lower case.
				if(Consolidado) t=t.ToLower();
				return t;
			}
		}
		public string GetMode{ get{ return Mode.ToString();}}
		public string GetRepPointer{ 
			get{ 
				switch(Pointer){ 
					case RepPointers.Clerk: return "C";
					case RepPointers.TimeZone: return "T";
					case RepPointers.DayOfWeek: return "W";
					case RepPointers.DayOfMonth: return "M";
					case RepPointers.DateToDate: return "D";
					default: return "S";
				}
			}
		}
	}
}
