// Stand-in for the maker's Storm.Die.StripInspectManagement: the comparing side of the die-to-die core (soft
// parameters, die-to-die parameters, task state, result reports). A plain stand-in: it keeps only the soft parameters
// and the task name, and finishes each strip as soon as it is collected, so it never has pending work and reports no
// defects.
using System;
using System.Collections.Generic;
using System.Linq;
using Storm.Net;

namespace Storm.Die
{
    public partial class StripInspectManagement
    {
        private static readonly StripInspectManagement instance = new StripInspectManagement();
        private readonly Dictionary<string, string> softParameters = new Dictionary<string, string>();

        private StripInspectManagement()
        {
            m_StormRegMangerEx = new StormRegMangerEx();
            m_Vision_Core = new StormCore.StormInspectEx();
        }

        public static StripInspectManagement GetInstance()
        {
            return instance;
        }

        public StormRegMangerEx m_StormRegMangerEx;
        public StormCore.StormInspectEx m_Vision_Core;

        public int Left_shift_pixel { get; set; }
        public int Right_shift_pixel { get; set; }
        public string TaskName { get; private set; }

        /// <summary>Raised with the list of results of the images the core has compared.</summary>
        public event ResultDataReceivedEventHandler OnResultDataReceived;

        /// <summary>Takes "name:value;" pairs (several may follow each other); 0 when all were understood.</summary>
        public int SetSoftPara(string para)
        {
            int result = 0;
            foreach (string item in (para ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int colon = item.IndexOf(':');
                if (colon <= 0)
                {
                    result = 1;
                    continue;
                }
                softParameters[item.Substring(0, colon).Trim()] = item.Substring(colon + 1).Trim();
            }
            Console.WriteLine("StripInspectManagement.SetSoftPara {0}", para);
            return result;
        }

        public string GetSoftPara()
        {
            return string.Join("", softParameters.Select(p => p.Key + ":" + p.Value + ";"));
        }

        public void SetDie2DiePra(Die2DiePara para, string modelPath, string goldenPath)
        {
        }

        public void SetDie2DiePraFront(Die2DiePara para, string modelPath, string goldenPath)
        {
        }

        public int initialCoreRes(int cellWidth, int cellHeight, int count, int pitchPixelWidth, int pitchPixelHeight, int goldenWidth,
            int goldenHeight, Enum mode)
        {
            Console.WriteLine("StripInspectManagement.initialCoreRes {0}x{1} Count={2} Pitch={3}x{4} Mode={5}", cellWidth, cellHeight, count,
                pitchPixelWidth, pitchPixelHeight, mode);
            return 0;
        }

        public void SetTaskParameters(string taskName, object recipe)
        {
            TaskName = taskName;
        }

        public void SetTaskStart()
        {
            Console.WriteLine("StripInspectManagement.SetTaskStart {0}", TaskName);
        }

        public void ResetTask()
        {
        }

        /// <summary>1 when the core has no strip left to compare (always, as each strip is done when collected).</summary>
        public int TaskFinished()
        {
            return 1;
        }
    }
}
