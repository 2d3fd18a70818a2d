/*
 * Fills the general-mode report items from two sources: zone results passed in by the caller, and
 * the logged records held in CNwsReport.LogData. UpdateData copies the caller's lists and writes
 * them into the StatisticResultGD group. It then derives per-channel first, last, minimum, maximum
 * and slope values into the MeasureResultGE group. Both groups are reached through the shared
 * CNwsReport, so its GeneralFileXml must hold them, with item slots filled, before UpdateData
 * runs. Every value is stored as text in an item's DataList, indexed by channel.
 */
using System;
using System.Collections.Generic;

namespace N01Report
{
    public class CGeneralReport
    {
        private CNwsReport NwsReport { get; set; }

        /// <summary>
        /// Copy of the last zone results given to UpdateData; the outer index is the zone and the
        /// inner index is the channel.
        /// </summary>
        public List<List<double>> ResultDataListList { get; set; }

        public CGeneralReport(CNwsReport nwsReport)
        {
            NwsReport = nwsReport;

            ResultDataListList = new List<List<double>>();

        }

        public bool UpdateData(List<List<double>> resultDataListList)
        {
            bool isResult = true;

            // Both steps run even when the first one fails, and a failure in either makes the
            // result false.
            if (UpdateResult(resultDataListList) == false)
            {
                isResult = false;
            }

            if (UpdateStatistic() == false)
            {
                isResult = false;
            }

            return isResult;
        }

        private bool UpdateResult(List<List<double>> resultDataListList)
        {
            bool isResult = true;

            // Each inner list is copied value by value, so later changes to the caller's lists do
            // not reach the stored results.
            this.ResultDataListList = new List<List<double>>();
            foreach (List<double> sourceDataList in resultDataListList)
            {
                List<double> dataList = new List<double>();
                foreach (double data in sourceDataList)
                {
                    dataList.Add(data);
                }
                this.ResultDataListList.Add(dataList);
            }

            CNwsReport.CItemGroup reportItemGroup = NwsReport.GeneralFileXml.ItemGroupList.StatisticResultGD[0];
            // Rows are channels 0 to NWS_CH_MAX-1, and zones run from 0 through CZoneCount.ENABLE
            // inclusive, which is nine items. Each inner list therefore needs at least NWS_CH_MAX
            // values, or the indexer throws.
            for (int indexRow = 0; indexRow < CNwsReport.NWS_CH_MAX; indexRow++)
            {
                for (int indexZone = 0; indexZone <= CNwsReport.CZoneCount.ENABLE; indexZone++)
                {
                    // With five zone lists, for example, zones 0–4 are written and zone 5 sets
                    // false. The break leaves only the zone loop, so every channel row repeats
                    // this and zones 5–8 keep their old text.
                    if (indexZone < this.ResultDataListList.Count)
                    {
                        reportItemGroup.ItemArray[indexZone].DataList[indexRow] = this.ResultDataListList[indexZone][indexRow].ToString();
                    }
                    else
                    {
                        isResult = false;
                        break;
                    }
                }
            }

            return isResult;
        }

        /// <summary>
        /// Items 0 and 1 get the first and last record values. Items 2-5 get min, max, max slope
        /// and average slope. Needs records with NWS_CH_MAX values; without any record it returns
        /// false and leaves the items as they were.
        /// </summary>
        private bool UpdateStatistic()
        {
            // Once records exist this stays true; the helpers' own return values do not change it.
            bool isResult = true;

            List<CLogData.CRecord> recordList = NwsReport.LogData.RecordList;
            if (recordList.Count == 0)
            {
                return false;
            }

            CNwsReport.CItemGroup reportItemGroup = NwsReport.GeneralFileXml.ItemGroupList.MeasureResultGE[0];
            for (int indexCh = 0; indexCh < CNwsReport.NWS_CH_MAX; indexCh++)
            {
                // Items 0 and 1 take the channel values of the first and last records; with a
                // single record both show the same numbers.
                reportItemGroup.ItemArray[0].DataList[indexCh] = recordList[0].DataArray[indexCh].ToString();
                reportItemGroup.ItemArray[1].DataList[indexCh] = recordList[recordList.Count - 1].DataArray[indexCh].ToString();
            }

            // The item indexes fix the order of items 2–5, so the group needs at least six items,
            // each holding at least NWS_CH_MAX data entries.
            GetLowTemp(reportItemGroup.ItemArray[2]);
            GetHighTemp(reportItemGroup.ItemArray[3]);
            GetSlopeMax(reportItemGroup.ItemArray[4]);
            GetSlopeAverage(reportItemGroup.ItemArray[5]);

            return isResult;
        }

        private bool GetLowTemp(CNwsReport.CItem reportDataResult)
        {
            bool isResult = true;

            List<CLogData.CRecord> recordList = NwsReport.LogData.RecordList;
            decimal[] minValueArray = new decimal[CNwsReport.NWS_CH_MAX];

            for (int indexCh = 0; indexCh < CNwsReport.NWS_CH_MAX; indexCh++)
            {
                // Seeding from the first record rather than from zero keeps the minimum right for
                // all-positive data. UpdateStatistic only calls this with at least one record.
                minValueArray[indexCh] = (decimal)recordList[0].DataArray[indexCh];

                for (int indexRecord = 1; indexRecord < recordList.Count; indexRecord++)
                {
                    minValueArray[indexCh] = Math.Min(minValueArray[indexCh], (decimal)recordList[indexRecord].DataArray[indexCh]);
                }

                // Written with default decimal formatting, unlike the slope items, which use one
                // decimal place.
                reportDataResult.DataList[indexCh] = minValueArray[indexCh].ToString();
            }

            return isResult;
        }

        private bool GetHighTemp(CNwsReport.CItem reportDataResult)
        {
            bool isResult = true;

            List<CLogData.CRecord> recordList = NwsReport.LogData.RecordList;
            decimal[] maxValueArray = new decimal[CNwsReport.NWS_CH_MAX];

            for (int indexCh = 0; indexCh < CNwsReport.NWS_CH_MAX; indexCh++)
            {
                // Same seeding as GetLowTemp; channel values 21.5, 30 and 28 give 30.
                maxValueArray[indexCh] = (decimal)recordList[0].DataArray[indexCh];

                for (int indexRecord = 1; indexRecord < recordList.Count; indexRecord++)
                {
                    maxValueArray[indexCh] = Math.Max(maxValueArray[indexCh], (decimal)recordList[indexRecord].DataArray[indexCh]);
                }

                reportDataResult.DataList[indexCh] = maxValueArray[indexCh].ToString();
            }

            return isResult;
        }

        private bool GetSlopeAverage(CNwsReport.CItem reportData)
        {
            decimal sampleTime = (decimal)NwsReport.NwsSamplingTime;
            // A zero sampling time returns false before any item is touched, so the slope entries
            // keep their earlier text and no division by zero happens.
            if (sampleTime == 0)
            {
                return false;
            }

            bool isResult = true;

            List<CLogData.CRecord> recordList = NwsReport.LogData.RecordList;
            decimal[] valueAveArray = new decimal[CNwsReport.NWS_CH_MAX];

            for (int indexCh = 0; indexCh < CNwsReport.NWS_CH_MAX; indexCh++)
            {
                valueAveArray[indexCh] = 0;

                int indexFirst = 0;
                for (int indexRecord = recordList.Count - 1; indexRecord >= indexFirst; indexRecord--)
                {
                    // True for every index except the last, so with a single record nothing is
                    // computed and the item shows 0.0.
                    if (indexRecord + 1 <= recordList.Count - 1)
                    {
                        // The stored value is the overall change divided by the elapsed time.
                        // Example: first value 20, last 32, three records and sampling time 2 give
                        // 12 / (2 × 2) = 3, shown as 3.0. Each qualifying pass stores this same
                        // value.
                        decimal numerator = (decimal)recordList[recordList.Count - 1].DataArray[indexCh] - (decimal)recordList[0].DataArray[indexCh];
                        decimal denominator = (decimal)(recordList.Count - 1) * sampleTime - (decimal)0 * sampleTime;
                        valueAveArray[indexCh] = numerator / denominator;
                    }
                }

                reportData.DataList[indexCh] = valueAveArray[indexCh].ToString("f1");
            }

            return isResult;
        }

        private bool GetSlopeMax(CNwsReport.CItem reportData)
        {
            decimal sampleTime = (decimal)NwsReport.NwsSamplingTime;
            if (sampleTime == 0)
            {
                return false;
            }

            bool isResult = true;

            List<CLogData.CRecord> recordList = NwsReport.LogData.RecordList;
            decimal[] valueMaxArray = new decimal[CNwsReport.NWS_CH_MAX];

            for (int indexCh = 0; indexCh < CNwsReport.NWS_CH_MAX; indexCh++)
            {
                // Starting at zero means the result is never negative, and it stays 0.0 when there
                // are fewer than two records.
                valueMaxArray[indexCh] = 0;

                int indexFirst = 0;
                // Walks consecutive record pairs from the end; the comparison below takes the
                // absolute change between neighbours.
                for (int indexRecord = recordList.Count - 1; indexRecord >= indexFirst; indexRecord--)
                {
                    if (indexRecord + 1 <= recordList.Count - 1)
                    {
                        decimal before = (decimal)recordList[indexRecord].DataArray[indexCh];
                        decimal after = (decimal)recordList[indexRecord + 1].DataArray[indexCh];
                        decimal valueDiff;
                        if (before < after)
                        {
                            valueDiff = after - before;
                        }
                        else if (after < before)
                        {
                            valueDiff = before - after;
                        }
                        else
                        {
                            valueDiff = 0;
                        }

                        // With sampling time 1 and values 20, 25, 22, the pairs give 3 and 5, so
                        // 5.0 is reported. The direction of the walk does not change the maximum.
                        valueMaxArray[indexCh] = Math.Max(valueMaxArray[indexCh], valueDiff / sampleTime);
                    }
                }

                reportData.DataList[indexCh] = valueMaxArray[indexCh].ToString("f1");
            }



            return isResult;
        }
    }
}
