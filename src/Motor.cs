namespace TALNETRA
{
    /// <summary>
    /// What the program remembers of the motor: the run mode last written to register 3 and
    /// whether it was last told to run or stop.
    /// </summary>
    public class Motor
    {
        public enum stateTypes { STATE_STOPPED = 0, STATE_RUNNING }

        public byte RunMode;
        public stateTypes State;
    }
}
