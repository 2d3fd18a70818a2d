/*
 * Builds a 9-row by 6-column table of statistics for the graph shown in the main frame's active
 * MDI child: minimum, average and maximum differences on the upper and lower side, plus
 * out-of-range counts. The constructor fills a default table and then calls UpdateResultData. Each
 * later call rebuilds the table from the child's ChartDataY1 judgement details, but only while the
 * logger is in result status. Rows are addressed by the INDEX constants, and columns are data
 * indices with the two reference-line indices removed.
 */
using System.Collections.Generic;

namespace CALNEDOR
{
    public class CStatisticResult
    {
        public CResultData ResultData { set; get; }

        public class CResultData
        {
            public const int INDEX0_COUNT_TOTAL_ERROR = 0;
            public const int INDEX1_COUNT_UPPER_ERROR = 1;
            public const int INDEX2_MINIMUM_UPPER = 2;
            public const int INDEX3_AVERAGE_UPPER = 3;
            public const int INDEX4_MAXIMUM_UPPER = 4;
            public const int INDEX5_MAXIMUM_LOWER = 5;
            public const int INDEX6_AVERAGE_LOWER = 6;
            public const int INDEX7_MINIMUM_LOWER = 7;
            public const int INDEX8_COUNT_LOWER_ERROR = 8;
            /// <summary>
            /// Number of rows in DataBody, one per INDEX constant; each row holds six columns.
            /// </summary>
            public const int COUNT_RESULT_DATA = 9;
            public List<List<double>> DataBody { set; get; }

            public CResultData()
            {
                DataBody = new List<List<double>>();
                for (var rowindex = 0; rowindex < COUNT_RESULT_DATA; rowindex++)
                {
                    var datatemp = new List<double>();
                    for (int peekindex = 0; peekindex < 6; peekindex++)
                    {
                        datatemp.Add(0);
                    }
                    DataBody.Add(datatemp);
                }
                // Minimum rows start at double.MaxValue and maximum rows at double.MinValue, while
                // the other five rows stay 0, so any column UpdateResultData does not fill keeps
                // these values.
                for (var peekindex = 0; peekindex < 6; peekindex++)
                {
                    DataBody[INDEX2_MINIMUM_UPPER][peekindex] = double.MaxValue;
                    DataBody[INDEX4_MAXIMUM_UPPER][peekindex] = double.MinValue;
                    DataBody[INDEX5_MAXIMUM_LOWER][peekindex] = double.MinValue;
                    DataBody[INDEX7_MINIMUM_LOWER][peekindex] = double.MaxValue;
                }
            }
        }

        private FormMainFrame ViewMainFrame { set; get; }

        public CStatisticResult(FormMainFrame viewMainFrame)
        {
            this.ViewMainFrame = viewMainFrame;
            ResultData = new CResultData();
            // Runs at once so ResultData matches the current state if a result is already on
            // screen.
            UpdateResultData();
        }

        public List<List<double>> UpdateResultData()
        {
            // Both early returns hand back the existing table unchanged instead of building a new
            // one.
            if (ViewMainFrame.ActiveMdiChild == null ||
                ViewMainFrame.Logger.Status != CLogger2.STATUS5_RESULT)
            {
                return ResultData.DataBody;
            }
            // The cast assumes the active child is a FormOnDemandGraph; any other form type throws
            // InvalidCastException.
            var formOnDemandGraph = ((FormOnDemandGraph)ViewMainFrame.ActiveMdiChild);
            if (formOnDemandGraph.ChartDataY1.JudgementDetailHigh.Count == 0 ||
                formOnDemandGraph.ChartDataY1.JudgementDetailLow.Count == 0)
            {
                return ResultData.DataBody;
            }
            // The column candidates come from the Y count of the first data series. For example, a
            // count of 8 with lowerNumber 6 and upperNumber 7 leaves indexes 0 to 5.
            var countPoint = formOnDemandGraph.ChartDataY1.DataList[0].DataY.Count;
            var lowerNumber = ViewMainFrame.Logger.GetPenNumberReferenceLineLow(formOnDemandGraph.GraphNum);
            var upperNumber = ViewMainFrame.Logger.GetPenNumberReferenceLineHigh(formOnDemandGraph.GraphNum);
            List<int> indexes = new List<int>();
            for (int peekindex = 0; peekindex < countPoint; peekindex++)
            {
                if (peekindex != lowerNumber && peekindex != upperNumber)
                {
                    indexes.Add(peekindex);
                }
            }

            // A fresh table is built on each call, so columns past the last filled index keep
            // their initial values rather than earlier results.
            ResultData = new CResultData();
            for (var peekindex = 0; peekindex < indexes.Count; peekindex++)
            {
                // Only the first six remaining indices fit the six columns; any further ones are
                // ignored.
                if (6 <= peekindex) break;
                var judgeountHigh = formOnDemandGraph.ChartDataY1.JudgementDetailHigh[indexes[peekindex]];
                var judgeountLow = formOnDemandGraph.ChartDataY1.JudgementDetailLow[indexes[peekindex]];
                ResultData.DataBody[CResultData.INDEX2_MINIMUM_UPPER][peekindex] =
                    RoundDecimalPoint(judgeountHigh.MinimumDifference, 2);
                ResultData.DataBody[CResultData.INDEX3_AVERAGE_UPPER][peekindex] =
                    RoundDecimalPoint(judgeountHigh.AverageDfference, 2);
                ResultData.DataBody[CResultData.INDEX4_MAXIMUM_UPPER][peekindex] =
                    RoundDecimalPoint(judgeountHigh.MaximumDifference, 2);
                ResultData.DataBody[CResultData.INDEX5_MAXIMUM_LOWER][peekindex] =
                    RoundDecimalPoint(judgeountLow.MaximumDifference, 2);
                ResultData.DataBody[CResultData.INDEX6_AVERAGE_LOWER][peekindex] =
                    RoundDecimalPoint(judgeountLow.AverageDfference, 2);
                ResultData.DataBody[CResultData.INDEX7_MINIMUM_LOWER][peekindex] =
                    RoundDecimalPoint(judgeountLow.MinimumDifference, 2);
                ResultData.DataBody[CResultData.INDEX1_COUNT_UPPER_ERROR][peekindex] =
                    RoundDecimalPoint(judgeountHigh.OutOfRangeCount, 2);
                ResultData.DataBody[CResultData.INDEX8_COUNT_LOWER_ERROR][peekindex] =
                    RoundDecimalPoint(judgeountLow.OutOfRangeCount, 2);
                // The total is the sum of both counts, e.g. 3 upper plus 2 lower gives 5.
                ResultData.DataBody[CResultData.INDEX0_COUNT_TOTAL_ERROR][peekindex] = RoundDecimalPoint(
                    judgeountHigh.OutOfRangeCount +
                    judgeountLow.OutOfRangeCount, 2);
            }
            return ResultData.DataBody;
        }

        private double RoundDecimalPoint(double data, int length)
        {
            // Rounds by formatting to fixed point and parsing back, e.g. 2.3456 with length 2
            // becomes "2.35" and then 2.35. If parsing fails, data is set to 0.
            double.TryParse(data.ToString("F" + length.ToString()), out data);
            return data;
        }
    }
}
