/*
 * Static delegate hooks that the model classes call to turn strings into their stored form and
 * back; each hook is null until it is assigned.
 */
namespace EvroLia
{
    public static class STAT
    {
        public static StrToStrDel EnterFixed;
        public static StrToStrDel DeEnterFixed;
        public static StrToStrDel2 EnterNonFixed;
        public static StrToStrDel2 DeEnterNonFixed;
    }

    public delegate string StrToStrDel(string input);

    public delegate string StrToStrDel2(string input0, string input1, string input);
}
