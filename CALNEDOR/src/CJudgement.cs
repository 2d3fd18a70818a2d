/*
 * Checks a graph's Y1 samples against two reference-line pens, a low one and a high one. Judgement
 * walks the records from the target start and compares every enabled pen except the two reference
 * pens with both reference values of the same record. It passes each signed difference to
 * JudgementDetail, which counts out-of-range samples and tracks the smallest and largest absolute
 * distance. Judgement then stores a per-pen average in the chart data's JudgementDetailLow and
 * JudgementDetailHigh lists, which it replaces on every run.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CALNEDOR
{
    public class CJudgement
    {
        public bool IsPass { get; set; }
        private FormMainFrame ViewMainFrame { get; set; }

        public CJudgement(FormMainFrame viewMainFrame)
        {
            ViewMainFrame = viewMainFrame;
            IsPass = true;
        }

        /// <summary>
        /// Returns false if any judged pen drops below the low reference or rises above the high
        /// reference in any judged record. Returns true without judging when no record lies past
        /// the start, or when either reference pen number is negative.
        /// </summary>
        public bool Judgement(int graphNumber)
        {
            bool isOk = true;
            CChartData chartData = ViewMainFrame.ViewOnDemandGraph[graphNumber].ChartDataY1;
            // The end is the start plus the reference line's point count, cut back to the records
            // present. For example, start 10, 50 points and 40 records give an end of 40, so
            // records 10..39 are judged.
            int dataEndNumber = ViewMainFrame.BasicOperation.TargetStartNumber + ViewMainFrame.ReferenceLine.DataRangeLine.Count;
            if (chartData.DataList.Count <= dataEndNumber)
            {
                dataEndNumber = chartData.DataList.Count;
            }

            // No records past the start means nothing to judge, and that counts as a pass; passing
            // this check also guarantees that DataList[0] exists below.
            if (ViewMainFrame.ViewOnDemandGraph[graphNumber].ChartDataY1.DataList.Count <= ViewMainFrame.BasicOperation.TargetStartNumber)
            {
                return true;
            }

            int penNumberReferenceLineLow = ViewMainFrame.Logger.GetPenNumberReferenceLineLow(graphNumber);
            if (penNumberReferenceLineLow < 0)
            {
                return true;
            }

            int penNumberReferenceLineHigh = ViewMainFrame.Logger.GetPenNumberReferenceLineHigh(graphNumber);
            if (penNumberReferenceLineHigh < 0)
            {
                return true;
            }

            // The result lists are rebuilt with one entry per pen, sized from the first record's
            // pen count, so results from an earlier run never mix in.
            chartData.JudgementDetailLow = new List<CChartData.CJudgementDetail>();
            chartData.JudgementDetailHigh = new List<CChartData.CJudgementDetail>();
            for (int i = 0; i < chartData.DataList[0].DataY.Count; i++)
            {
                chartData.JudgementDetailLow.Add(new CChartData.CJudgementDetail());
                chartData.JudgementDetailHigh.Add(new CChartData.CJudgementDetail());
            }

            List<double> differenceSumLows = new List<double>();
            List<double> differenceSumHighs = new List<double>();
            for (int i = 0; i < chartData.DataList[0].DataY.Count; i++)
            {
                differenceSumLows.Add(0.0);
                differenceSumHighs.Add(0.0);
            }

            for (int i = ViewMainFrame.BasicOperation.TargetStartNumber; i < dataEndNumber; i++)
            {
                List<double> dataYs = chartData.DataList[i].DataY;
                double ReferenceLow = dataYs[penNumberReferenceLineLow];
                double ReferenceHigh = dataYs[penNumberReferenceLineHigh];
                for (int j = 0; j < chartData.DataList[0].DataY.Count; j++)
                {
                    // Reference pens and pens whose graph is disabled are skipped; their entries
                    // keep the sentinel minimum and maximum.
                    if (j != penNumberReferenceLineLow && j != penNumberReferenceLineHigh)
                    {
                        if (ViewMainFrame.Logger.Cfg.PenCfg.Pen[j].IsGraphEnable == true)
                        {
                            // The low difference is pen minus low reference and the high
                            // difference is high reference minus pen, so each is negative only
                            // outside the band. For example, low 10, high 20 and pen 8 give -2 and
                            // 12.
                            double difference = dataYs[j] - ReferenceLow;
                            isOk = JudgementDetail(chartData.JudgementDetailLow[j], difference, isOk);
                            differenceSumLows[j] += Math.Abs(difference);

                            difference = ReferenceHigh - dataYs[j];
                            isOk = JudgementDetail(chartData.JudgementDetailHigh[j], difference, isOk);
                            differenceSumHighs[j] += Math.Abs(difference);
                        }
                    }
                }
            }

            for (int i = 0; i < chartData.DataList[0].DataY.Count; i++)
            {
                if (i != penNumberReferenceLineLow && i != penNumberReferenceLineHigh)
                {
                    // The summed absolute differences are divided by the reference line's point
                    // count; disabled pens end with an average of 0.
                    chartData.JudgementDetailLow[i].AverageDfference = differenceSumLows[i] / ViewMainFrame.ReferenceLine.DataRangeLine.Count;
                    chartData.JudgementDetailHigh[i].AverageDfference = differenceSumHighs[i] / ViewMainFrame.ReferenceLine.DataRangeLine.Count;
                }
            }

            return isOk;
        }

        /// <summary>
        /// Returns the running pass flag, cleared on a negative difference and never set back to
        /// true, so one failure fails the whole judgement. Minimum and maximum use the absolute
        /// distance: 2 below the line and 2 above both record 2.
        /// </summary>
        private bool JudgementDetail(CChartData.CJudgementDetail judgementDetail, double difference, bool isOk)
        {
            if (difference < 0.0)
            {
                isOk = false;
                ++judgementDetail.OutOfRangeCount;
            }

            difference = Math.Abs(difference);
            if (difference < judgementDetail.MinimumDifference)
            {
                judgementDetail.MinimumDifference = difference;
            }

            if (judgementDetail.MaximumDifference < difference)
            {
                judgementDetail.MaximumDifference = difference;
            }

            return isOk;
        }

        public class CChartData
        {
            public List<CDataRecord> DataList { get; set; }
            public List<CDetail> Detail { get; set; }
            public List<CJudgementDetail> JudgementDetailLow { get; set; }
            public List<CJudgementDetail> JudgementDetailHigh { get; set; }

            public CChartData()
            {
                DataList = new List<CDataRecord>();
                Detail = new List<CDetail>();
                JudgementDetailLow = new List<CJudgementDetail>();
                JudgementDetailHigh = new List<CJudgementDetail>();
            }

            public class CDataRecord
            {
                public double DataX { get; set; }
                public List<double> DataY { get; set; }

                public CDataRecord()
                {
                    DataX = 0.0;
                    DataY = new List<double>();
                }
            }

            public class CDetail
            {
                public double MinimumData { get; set; }
                public double MaximumData { get; set; }
                public double AverageData { get; set; }
                
                /// <summary>
                /// Sentinel values, so that any real value is below the minimum and above the
                /// maximum.
                /// </summary>
                public CDetail()
                {
                    MinimumData = double.MaxValue;
                    MaximumData = double.MinValue;
                }
            }

            public class CJudgementDetail
            {
                public double MinimumDifference { get; set; }
                public double MaximumDifference { get; set; }
                public double AverageDfference { get; set; }
                public int OutOfRangeCount { get; set; }

                /// <summary>
                /// The minimum starts at double.MaxValue and the maximum at double.MinValue, so the
                /// first difference seen replaces both.
                /// </summary>
                public CJudgementDetail()
                {
                    MinimumDifference = double.MaxValue;
                    MaximumDifference = double.MinValue;
                    AverageDfference = 0.0;
                    OutOfRangeCount = 0;
                }
            }
        }
    }
}
