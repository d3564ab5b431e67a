// Stand-in for an Unreal Engine game's script compiler (System/UCC.exe) and, copied under the
// game executable's name, for the game itself. It prints the command line it was given; for make,
// conform and cookpackages it also prints the compiler's success line. For the game and server it
// only returns.
using System;

class UCC
{
    static void Main(string[] args)
    {
        Console.WriteLine("UCC " + string.Join(" ", args));

        string command = args.Length > 0 ? args[0].ToLower() : "";
        if (command == "make" || command == "conform" || command == "cookpackages")
            Console.WriteLine("Success - 0 error(s), 0 warning(s)");
    }
}
