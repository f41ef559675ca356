/*
 * Holds one set of test preferences, a test name, a record number and two display flags, as public
 * fields behind pass-through properties.
 */
namespace VelleLor
{
    public class TestPrefs
    {
        public string __Test;
        public int __RecordNum;
        /// <summary>
        /// Both flags start false on a new instance.
        /// </summary>
        public bool __OnScreen;
        public bool __OnTranscript;

        public string Test
        {
            get { return __Test; }
            set { __Test = value; }
        }

        public int RecordNum
        {
            get { return __RecordNum; }
            set { __RecordNum = value; }
        }

        public bool OnScreen
        {
            get { return __OnScreen; }
            set { __OnScreen = value; }
        }

        public bool OnTranscript
        {
            get { return __OnTranscript; }
            set { __OnTranscript = value; }
        }
    }
}
