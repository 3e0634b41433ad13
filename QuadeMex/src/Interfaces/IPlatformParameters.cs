/*
 * Holds a file path, with FileReceived raised through RaiseFileReceived.
 */
using System;

namespace QuadeMex.Interfaces
{
    public interface IPlatformParameters
    {
        string FilePath { get; set; }
        event EventHandler<EventArgs> FileReceived;
        void RaiseFileReceived();
    }
}
