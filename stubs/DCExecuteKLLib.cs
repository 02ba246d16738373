// Stand-in for DCExecuteKLLib, the type library of the host's event system that loads the plug-in.
// The host can't be had here: these are only the declarations that src/ and the example host use.
namespace DCExecuteKLLib
{
    public interface IDCPlusInit
    {
        void PrepareEnv(DCAppModule app);
    }

    // Provided by the host application itself.
    public interface DCAppModule
    {
        void SetEvent(DCEventArg arg);
    }

    public class DCEventArg
    {
        public string Argument { get; set; }
        public string Target { get; set; }
        public string Sender { get; set; }
    }

    public class DCEventRet
    {
    }
}
