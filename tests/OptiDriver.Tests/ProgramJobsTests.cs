/*
 * Runs command-file text through Driver and checks the log, the end file and the exit code. Each
 * log line reads name, value, result number and status text, between a START line and an END line.
 * An empty line is skipped. A line without exactly one '=' is logged with a blank value and result
 * 1.
 */
namespace OptiDriver.Tests{ 
	// The command file, run control, the window and the register's address.
	public class ProgramJobsTests{ 
		/// <summary>
		/// xUnit builds a new class instance for each test, so every test gets its own Driver.
		/// </summary>
		Driver drv=new Driver();
		[Fact]
		public void RunsTheDefaultCommandFileAndLogsEachLine(){ 
			// FOO is unknown, so it gets result 1. WAIT is known but has an empty value, so it
			// gets result 3.
			drv.Run("VISIBLE=0\nWAIT=10\n\nFOO=1\nbad line\nA=B=C\nWAIT=\n");
			Assert.Equal(new[]{ 
				"START,Processing started,0,OK",
				"VISIBLE,0,0,OK",
				"WAIT,10,0,OK",
				"FOO,1,1,Invalid command",
				"bad line, ,1,Invalid command",
				"A=B=C, ,1,Invalid command",
				"WAIT,,3,Invalid parameter",
				"END,Processing ended,0,OK"},drv.Log());
		}
		[Fact]
		public void TwoArgumentsNameTheCommandFileAndTheLog(){ 
			drv.Run("VISIBLE=0\nENDFILE=1\n","my.cmd","my.log");
			Assert.Equal("VISIBLE,0,0,OK",drv.Log("my.log")[1]);
			// With the log named my.log, the end file is my.log.end, and here it holds the final
			// result, 0.
			Assert.Equal("0",File.ReadAllText(drv.FilePath("my.log.end")).Trim());
		}
		[Fact]
		public void MissingCommandFileIsLoggedWithResultTwo(){ 
			drv.Run(null);
			Assert.Equal(new[]{ "START,Processing started,0,OK"," , ,2,Cannot open the command file"},drv.Log());
		}
		[Fact]
		public void LogThatCannotBeOpenedEndsTheRunWithAFailingExitCode(){ 
			// The log's directory does not exist, so Run returns 5, the ErrorOpenFile number.
			Assert.Equal(5,drv.Run("VISIBLE=0\n","my.cmd","nodir/my.log"));
		}
		[Fact]
		public void FailStopsAtTheFirstFailingCommandAndEndFileHoldsItsNumber(){ 
			drv.Run("VISIBLE=0\nENDFILE=1\nFAIL=1\nWAIT=x\nCLEARLOG=1\n");
			string[] log=drv.Log();
			// With FAIL=1, WAIT=x is the first failure, so CLEARLOG=1 never runs and END comes
			// next.
			Assert.Equal("WAIT,x,1,Invalid command",log[4]);
			Assert.Equal("END,Processing ended,0,OK",log[5]);
			Assert.Equal("1",File.ReadAllText(drv.FilePath("OptiDriver.end")).Trim());
		}
		[Fact]
		public void EndFileHoldsTheLastFailingResultAndClearLogStartsTheLogOver(){ 
			File.WriteAllText(drv.FilePath("OptiDriver.log"),"old line\n");
			drv.Run("VISIBLE=0\nWAIT=\nFOO=1\nCLEARLOG=1\nENDFILE=1\n");
			// CLEARLOG removes the old line and the earlier entries, yet the end file holds 1 from
			// FOO. That is the last failing result, not the last result.
			Assert.Equal(new[]{ "CLEARLOG,1,0,OK","ENDFILE,1,0,OK","END,Processing ended,0,OK"},drv.Log());
			Assert.Equal("1",File.ReadAllText(drv.FilePath("OptiDriver.end")).Trim());
		}
		[Fact]
		public void ResultDialogIsNotShownWhenHidden(){ 
			drv.Run("RESULT=1\nVISIBLE=0\n");
			Assert.Equal("RESULT,1,0,OK",drv.Log()[1]);
		}
		[Fact]
		public void VisibleWindowTakesAbortAndEndsByItself(){ 
			drv.Run("ABORT=1\nABORT=0\n");
			// With the window shown, both ABORT lines are logged and the run still finishes.
			Assert.Equal(new[]{ "ABORT,1,0,OK","ABORT,0,0,OK"},drv.Log()[1..3]);
		}
		[Fact]
		public void BadRegisterSettingsAreInvalid(){ 
			// An IP with three parts or a part of 300 is rejected.
			drv.Run("VISIBLE=0\nIP=10.1.1\nIP=300.1.1.1\nIPPORT=abc\nREGISTER=two\nIP=10.1.1.1\n");
			Assert.Equal(new[]{ 
				"IP,10.1.1,1,Invalid command",
				"IP,300.1.1.1,1,Invalid command",
				"IPPORT,abc,1,Invalid command",
				"REGISTER,two,1,Invalid command",
				"IP,10.1.1.1,0,OK"},drv.Log()[2..7]);
		}
	}
}
