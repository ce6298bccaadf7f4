/*
 * Gets the draw-method names and delegate from the UT_Y_CT_N plug-in and stops if the first
 * argument is not one of those names. Otherwise it splits each later argument at '=' and calls the
 * delegate with the text values, the numeric values and an empty id list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

// Does the loading program's part: call the named draw method with key=value arguments.
public class Program
{
    public static void Main(string[] args)
    {
        var (names, draw) = new DrawMethod_UT_Y_CT_N.DrawMethod_UT_Y_CT_N().DrawMethod();
        if (!names.Contains(args[0]))
        {
            Console.WriteLine($"{args[0]}: not a draw method of this plug-in");
            return;
        }
        var pairs = args.Skip(1).Select(arg => arg.Split('='));
        // For example, "a=45" goes here as 45.0, while "color=#FF8000" fails to parse and is left
        // for the text dictionary.
        var d = pairs.Where(kv => double.TryParse(kv[1], out _)).ToDictionary(kv => kv[0], kv => double.Parse(kv[1]));
        var s = pairs.Where(kv => !d.ContainsKey(kv[0])).ToDictionary(kv => kv[0], kv => kv[1]);
        draw(s, d, new List<ulong>());
    }
}
