/*
 * Keeps one running counter that each call moves up for true and down for false, and reports
 * whether the counter is above zero.
 */
namespace RALNONO.Common.CustomTypes
{
    public class BooleanMonitor
    {
        private int _counter = 0;

        public bool GetMonitorState(bool value)
        {
            if (value)
            {
                _counter++;
            }
            else
            {
                _counter--;
            }

            return _counter > 0;
        }
    }
}
