/*
 * Runs Program.Main once for each row, with the row's lines as console input, and matches the last
 * printed line against a regular expression.
 */
using System;
using System.IO;
using Xunit;

// Each row types its lines into the example and reads the line it prints last.
public class JobTests
{
	[Theory]
	[InlineData("SetSimulateCamOffset RIGHT\nSetSimulateCamOffset RIGHT", "^x=-2.00 .* clip=random[01] speed=1$")]
	[InlineData("SetSimulateCamOffset LEFT\nSetSimulateCamOffset LEFT\nSetSimulateCamOffset UP", "^x=2.00 ")]
	[InlineData("SetCamOffset abc", "^x=-2.00 ")]
	[InlineData("setmask no\nsetglow yes\nsetcinema yes", "mask=hidden grading=True glow=True ")]
	[InlineData("setmask no\nsetglow yes\nsetcinema yes\nsetmask yes\nsetglow no\nsetcinema no", "mask=shown grading=False glow=False ")]
	[InlineData("SetRotation true\nSetRotation false", " turn=-10 ")]
	[InlineData("SetSimulateCamOffset RIGHT\nwait\nwait", " clip=stidle speed=0.2$")]
	public void Job(string lines, string lastLine)
	{
		var output = new StringWriter();
		Console.SetIn(new StringReader(lines));
		Console.SetOut(output);
		Program.Main();
		// TrimEnd drops the final newline and any carriage return before it, so the last element
		// is the last printed line.
		var printed = output.ToString().TrimEnd().Split('\n');
		Assert.Matches(lastLine, printed[^1]);
	}
}
