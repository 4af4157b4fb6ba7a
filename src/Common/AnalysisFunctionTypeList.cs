/*
 * Pairs each analysis function with the group name that CSA files of that function are listed
 * under.
 */
using System.Collections.Generic;

namespace Common
{
    public class AnalysisFunctionTypeList
    {
        private Dictionary<AnalysisFunctionType, string> groups;

        public AnalysisFunctionTypeList()
        {
            groups = new Dictionary<AnalysisFunctionType, string>();

            groups.Add(AnalysisFunctionType.FFT, "FFT Analysis");

            groups.Add(AnalysisFunctionType.Octave, "Octave Analysis");

            groups.Add(AnalysisFunctionType.OrderTracking, "Order Tracking");

            groups.Add(AnalysisFunctionType.DataRecorder, "Data Recorder");
        }

        /// <summary>
        /// The group name of a function, or string.Empty for a function that the list does not hold
        /// </summary>
        public string Find(AnalysisFunctionType type)
        {
            string group;

            if (groups.TryGetValue(type, out group))
            {
                return group;
            }

            return string.Empty;
        }
    }
}
