// Stand-in for the Skype client's COM library: no Skype client runs here.
// The client's active calls are the partners' handles in SKYPE_ACTIVE_CALLS, comma-separated; unset means Skype is not running.
namespace SKYPE4COMLib
{
    using System;

    public enum TCallIoDeviceType
    {
        callIoDeviceTypeFile
    }

    public interface Skype
    {
        CallCollection ActiveCalls { get; }

        void Attach(int Protocol, bool Wait);
    }

    public class SkypeClass : Skype
    {
        public CallCollection ActiveCalls { get; private set; }

        public void Attach(int Protocol, bool Wait)
        {
            string handles = Environment.GetEnvironmentVariable("SKYPE_ACTIVE_CALLS");
            if (handles == null)
            {
                throw new InvalidOperationException("Skype is not running (SKYPE_ACTIVE_CALLS is unset).");
            }
            this.ActiveCalls = new CallCollection(handles.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
        }
    }

    public interface Command
    {
        bool Blocking { get; set; }
    }

    public class CommandClass : Command
    {
        public bool Blocking { get; set; }
    }

    public class CallCollection
    {
        private readonly string[] handles;

        public CallCollection(string[] handles)
        {
            this.handles = handles;
        }

        public int Count
        {
            get { return this.handles.Length; }
        }

        public Call this[int Index]
        {
            get { return new Call(Index, this.handles[Index - 1]); }
        }
    }

    public class Call
    {
        private readonly int number;
        private readonly string handle;

        public Call(int number, string handle)
        {
            this.number = number;
            this.handle = handle;
        }

        /// <summary>
        /// This stub only writes the request to the console; the real Skype library switches the
        /// call's audio input to the given source.
        /// </summary>
        public void set_InputDevice(TCallIoDeviceType DeviceType, string Value)
        {
            Console.WriteLine("Call {0} ({1}): input {2} = {3}", this.number, this.handle, DeviceType, Value);
        }
    }
}
