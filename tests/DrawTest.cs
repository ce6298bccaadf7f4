/*
 * Sends console output to a string writer and runs Program.Main as a command line would. It then
 * checks that the stub's call log matches the expected text exactly.
 */
using System;
using System.IO;
using Xunit;

public class DrawTest
{
    [Fact]
    public void DrawsTheLoftTurnedPlacedTaggedAndColoured()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        Program.Main("UT_Y_CT_N color=#FF8000 a=45 CTH1=1.5 CTH2=2 CTL1=3 CTL2=10 CTW1=1 CTW2=2 x=100 y=200 z=5 北偏角=30".Split(' '));
        // Two closed profiles, ids 1 and 2, are lofted into solid 3 and then deleted. The solid is
        // turned by 北偏角, moved to x y z and tagged with every argument in order. Its colour is
        // #FF8000 read as 255 128 0.
        Assert.Equal(@"CreatePline closed=True (-1 -6 -1.5) (-1 -6 -3.5) (-1 4 -3.5) (-1 4 -1.5) -> 1
CreatePline closed=True (-3 -4 -1.5) (-3 -4 -3.5) (-3 6 -3.5) (-3 6 -1.5) -> 2
LoftSolid 1 2 -> 3
ObjectDelete 1
ObjectDelete 2
ObjectTransform_Z 3 30
ObjectMove 3 (0 0 0) (100 200 5)
AddXData 3 color=#FF8000
AddXData 3 a=45
AddXData 3 CTH1=1.5
AddXData 3 CTH2=2
AddXData 3 CTL1=3
AddXData 3 CTL2=10
AddXData 3 CTW1=1
AddXData 3 CTW2=2
AddXData 3 x=100
AddXData 3 y=200
AddXData 3 z=5
AddXData 3 北偏角=30
SetObjectColor 3 255 128 0
", output.ToString());
    }
}
