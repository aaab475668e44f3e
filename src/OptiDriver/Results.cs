namespace OptiDriver{ 
	// The log and the end file carry these numbers.
	public enum Results{ 
		OK=0,
		InvalidCmd=1,
		ErrorOpenCmdFile=2,
		InvalidParameter=3,
		CommError=4,
		ErrorOpenFile=5,
		ErrorWtringFile=6,
		InvalidFunction=7,
		UnknowReport=8
	}
}
