// Stand-in for MPIFRAMELib, the type library of the host application that loads the plug-in.
// The host can't be had here: these are only the declarations that src/ and the example host use.
using System;

namespace MPIFRAMELib
{
    public interface IDataBag
    {
    }

    public interface IMPIEmbedView
    {
        void OnCreate(MPIApplication pMpiApplication);
        void OnStartup();
        int WinHandle { get; }
        MPIResource get_Resource(uint iIndex);
    }

    public interface IObjectCategory
    {
        void GetObjectCategory(out Guid idCategoryBase, out Guid clsidCategoryImpl);
    }

    // Provided by the host application itself.
    public interface MPIApplication
    {
        void SendMessage(ref Guid guid, int command, int param, ref int reserved, object sender);
    }

    public class MPIResource
    {
        public string Caption { get; set; }
    }

    public enum CUSTOM_COMMAND
    {
        MPI_REQUEST_IPP_VIEW = 1
    }
}
