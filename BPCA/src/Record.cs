using System;

namespace BPCA
{
    /// <summary>
    /// One blood pressure reading; the date is day/month/year and the time H:M:S.
    /// </summary>
    class Record
    {
        public string systolic;
        public string diastolic;
        public string pulse;
        public string date;
        public string time;
        public string comment;
        public Boolean visible;
        public string code;
    }
}
