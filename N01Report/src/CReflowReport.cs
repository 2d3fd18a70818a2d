/*
 * Checks a logged six-channel reflow profile against limits from the report's XML item groups, and
 * writes measured values and OK/NG judgements into result items. UpdateData runs the Judge1 groups
 * and then the Judge2 group. Each step builds six CProfile limit sets, one per channel, from
 * condition items and passes them with a result item to a check method. The checks read
 * NwsReport.LogData.RecordList and NwsSamplingTime to get each channel's peak, the time spent
 * rising or falling between two values, and the average or largest slope over a time window. Some
 * checks read values that earlier checks wrote, so the order of calls in UpdateJudge1Other
 * matters.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace N01Report
{
    /// <summary>
    /// Holds only the report it works on; every check writes straight into that report's item
    /// objects instead of returning the data.
    /// </summary>
    public class CReflowReport
    {
        /// <summary>
        /// Source of the condition and result item groups, the logged records and the sampling time
        /// used by every check.
        /// </summary>
        private CNwsReport NwsReport { get; set; }


        public CReflowReport(CNwsReport nwsReport)
        {
            NwsReport = nwsReport;
        }


        /// <summary>
        /// Any exception from a step stops the remaining steps and shows a single logging-data
        /// error message, so results written before the failure stay in the report and later ones
        /// are left untouched. An empty record list, for example, makes the first check that reads
        /// record 0 throw here.
        /// </summary>
        public bool UpdateData()
        {
            bool judge = true;

            try
            {
                UpdateJudge1Other();
                UpdateJudge1SlopeAverage();
                UpdateJudge1SlopeMaximum();
                UpdateJudge1Preheat();
                UpdateJudge1Overtime();

                UpdateJudge2Result();
            }
            catch
            {
                MessageBox.Show(CText2.TextMessage.LoggingDataError);
            }

            return judge;
        }


        /// <summary>
        /// CheckProfileHigh must run first because it fills result[0] with the per-channel maxima.
        /// CheckProfileTotalHigh reads those maxima, and CheckProfileDeltaT reads both result[0]
        /// and the total peak in resultTotalHigh[0], so reordering these calls would give them
        /// stale or empty values.
        /// </summary>
        private void UpdateJudge1Other()
        {
            var conditionGroup = NwsReport.ReflowFileXml.ItemGroupList.Judge1ConditionRF[0].ItemArray;
            var resultTotalHigh = NwsReport.ReflowFileXml.ItemGroupList.Judge1ResultRE[0].ItemArray;
            var result = NwsReport.ReflowFileXml.ItemGroupList.Judge1ResultRE[1].ItemArray;
            // Items 2 and 3 of the condition group hold the upper and lower limits. Because
            // isCommon is true, all six channels get the column-0 values.
            var profileArray = CProfile.CreateProfileArrayArea(conditionGroup, true, 2, 3);

            CheckProfileHigh(result[0], profileArray);
            profileArray = CProfile.CreateProfileArrayArea(conditionGroup, true, 0, 1);
            CheckProfileTotalHigh(resultTotalHigh[0], profileArray, result[0]);
            profileArray = CProfile.CreateProfileArrayArea(conditionGroup, true, 4, 5);
            CheckProfileDeltaT(result[1], profileArray, resultTotalHigh[0], result[0]);
            // Rise-time limits take four consecutive items starting at 6 (start, end, upper,
            // lower). Fall-time limits start at item 10.
            profileArray = CProfile.CreateProfileArray(conditionGroup, true, 6);
            CheckProfileUp(result[2], profileArray);
            profileArray = CProfile.CreateProfileArray(conditionGroup, true, 10);
            CheckProfileDown(result[3], profileArray);
        }


        /// <summary>
        /// Five limit blocks, four items apart (offsets 0 to 16), are checked in turn and written
        /// to items 10 to 14 of the third Judge1 result group.
        /// </summary>
        private void UpdateJudge1SlopeAverage()
        {
            var conditionGroup = NwsReport.ReflowFileXml.ItemGroupList.Judge1ConditionRF[1].ItemArray;
            var result = NwsReport.ReflowFileXml.ItemGroupList.Judge1ResultRE[2];
            var profileArray = CProfile.CreateProfileArray(conditionGroup, true, 0);

            CheckProfileSlopeAverage(result.ItemArray[10], profileArray);
            profileArray = CProfile.CreateProfileArray(conditionGroup, true, 4);
            CheckProfileSlopeAverage(result.ItemArray[11], profileArray);
            profileArray = CProfile.CreateProfileArray(conditionGroup, true, 8);
            CheckProfileSlopeAverage(result.ItemArray[12], profileArray);
            profileArray = CProfile.CreateProfileArray(conditionGroup, true, 12);
            CheckProfileSlopeAverage(result.ItemArray[13], profileArray);
            profileArray = CProfile.CreateProfileArray(conditionGroup, true, 16);
            CheckProfileSlopeAverage(result.ItemArray[14], profileArray);
        }


        /// <summary>
        /// Uses the same condition group as UpdateJudge1SlopeAverage but reads the blocks at
        /// offsets 20 to 36 and writes items 15 to 19, so the two methods share one group without
        /// overlapping.
        /// </summary>
        private void UpdateJudge1SlopeMaximum()
        {
            var conditionGroup = NwsReport.ReflowFileXml.ItemGroupList.Judge1ConditionRF[1].ItemArray;
            var result = NwsReport.ReflowFileXml.ItemGroupList.Judge1ResultRE[2];
            var profileArray = CProfile.CreateProfileArray(conditionGroup, true, 20);

            CheckProfileSlopeMaximum(result.ItemArray[15], profileArray);
            profileArray = CProfile.CreateProfileArray(conditionGroup, true, 24);
            CheckProfileSlopeMaximum(result.ItemArray[16], profileArray);
            profileArray = CProfile.CreateProfileArray(conditionGroup, true, 28);
            CheckProfileSlopeMaximum(result.ItemArray[17], profileArray);
            profileArray = CProfile.CreateProfileArray(conditionGroup, true, 32);
            CheckProfileSlopeMaximum(result.ItemArray[18], profileArray);
            profileArray = CProfile.CreateProfileArray(conditionGroup, true, 36);
            CheckProfileSlopeMaximum(result.ItemArray[19], profileArray);
        }


        /// <summary>
        /// The five blocks are treated as rise-time checks and fill items 0 to 4 of the shared
        /// third result group. UpdateJudge1Overtime fills items 5 to 9 of that group.
        /// </summary>
        private void UpdateJudge1Preheat()
        {
            var conditionGroup = NwsReport.ReflowFileXml.ItemGroupList.Judge1ConditionRG[0].ItemArray;
            var result = NwsReport.ReflowFileXml.ItemGroupList.Judge1ResultRE[2];
            var profileArray = CProfile.CreateProfileArray(conditionGroup, true, 0);

            CheckProfileUp(result.ItemArray[0], profileArray);
            profileArray = CProfile.CreateProfileArray(conditionGroup, true, 4);
            CheckProfileUp(result.ItemArray[1], profileArray);
            profileArray = CProfile.CreateProfileArray(conditionGroup, true, 8);
            CheckProfileUp(result.ItemArray[2], profileArray);
            profileArray = CProfile.CreateProfileArray(conditionGroup, true, 12);
            CheckProfileUp(result.ItemArray[3], profileArray);
            profileArray = CProfile.CreateProfileArray(conditionGroup, true, 16);
            CheckProfileUp(result.ItemArray[4], profileArray);
        }


        /// <summary>
        /// These checks are measured the same way as the preheat checks, using CheckProfileUp, but
        /// they take limits from the second RG group.
        /// </summary>
        private void UpdateJudge1Overtime()
        {
            var conditionGroup = NwsReport.ReflowFileXml.ItemGroupList.Judge1ConditionRG[1].ItemArray;
            var result = NwsReport.ReflowFileXml.ItemGroupList.Judge1ResultRE[2];
            var profileArray = CProfile.CreateProfileArray(conditionGroup, true, 0);

            CheckProfileUp(result.ItemArray[5], profileArray);
            profileArray = CProfile.CreateProfileArray(conditionGroup, true, 4);
            CheckProfileUp(result.ItemArray[6], profileArray);
            profileArray = CProfile.CreateProfileArray(conditionGroup, true, 8);
            CheckProfileUp(result.ItemArray[7], profileArray);
            profileArray = CProfile.CreateProfileArray(conditionGroup, true, 12);
            CheckProfileUp(result.ItemArray[8], profileArray);
            profileArray = CProfile.CreateProfileArray(conditionGroup, true, 16);
            CheckProfileUp(result.ItemArray[9], profileArray);
        }


        /// <summary>
        /// Passing isCommon false means each channel takes its limits from its own column i rather
        /// than all channels sharing column 0. The peak check is followed by six rise-time blocks
        /// at offsets 4 to 24.
        /// </summary>
        private void UpdateJudge2Result()
        {
            var conditionGroup = NwsReport.ReflowFileXml.ItemGroupList.Judge2ConditionRI[0].ItemArray;
            var result = NwsReport.ReflowFileXml.ItemGroupList.Judge2ResultRH[0].ItemArray;
            var profileArray = CProfile.CreateProfileArrayArea(conditionGroup, false, 2, 3);

            CheckProfileHigh(result[0], profileArray);
            profileArray = CProfile.CreateProfileArray(conditionGroup, false, 4);
            CheckProfileUp(result[1], profileArray);
            profileArray = CProfile.CreateProfileArray(conditionGroup, false, 8);
            CheckProfileUp(result[2], profileArray);
            profileArray = CProfile.CreateProfileArray(conditionGroup, false, 12);
            CheckProfileUp(result[3], profileArray);
            profileArray = CProfile.CreateProfileArray(conditionGroup, false, 16);
            CheckProfileUp(result[4], profileArray);
            profileArray = CProfile.CreateProfileArray(conditionGroup, false, 20);
            CheckProfileUp(result[5], profileArray);
            profileArray = CProfile.CreateProfileArray(conditionGroup, false, 24);
            CheckProfileUp(result[6], profileArray);
        }


        /// <summary>
        /// For each channel, a range whose end is not above its start is taken as not configured.
        /// In that case DataList gets 0 and JudgementList is not touched.
        /// </summary>
        bool CheckProfileUp(CNwsReport.CItem reportData, CProfile[] profileArray)
        {
            bool judge = true;
            decimal[] passedTime = new decimal[6];

            for (int i = 0; i < 6; i++)
            {
                if (profileArray[i].EndValue <= profileArray[i].StartValue)
                {
                    reportData.DataList[i] = 0;
                }
                else
                {
                    // Sets PassedRecordCount on this channel's profile, and the next line turns it
                    // into time. Example: 12 records at a sampling time of 0.5 give 6.0.
                    CheckProfileUpCalculate(profileArray, i);

                    passedTime[i] = decimal.Multiply(profileArray[i].PassedRecordCount, (decimal)NwsReport.NwsSamplingTime);
                    reportData.DataList[i] = passedTime[i].ToString();
                    // A judgement is written only when Upper is at least Lower, so an inverted
                    // limit pair leaves the existing judgement as it was. Both bounds are
                    // inclusive.
                    if (profileArray[i].UpperValue >= profileArray[i].LowerValue)
                    {
                        if (passedTime[i] < profileArray[i].LowerValue || profileArray[i].UpperValue < passedTime[i])
                        {
                            reportData.JudgementList[i] = CNwsReport.JUDGEMENT.NG;
                            judge = false;
                        }
                        else
                        {
                            reportData.JudgementList[i] = CNwsReport.JUDGEMENT.OK;
                        }
                    }
                }
            }

            return judge;
        }


        /// <summary>
        /// indexChannel picks both the profile and the data column, so profile i is always measured
        /// on channel i. Until a start is found the reference record is record 0. A start needs a
        /// value above record 0 that has also reached StartValue, and that record then becomes the
        /// reference.
        /// </summary>
        void CheckProfileUpCalculate(CProfile[] profileArray, int indexChannel)
        {
            var recordList = NwsReport.LogData.RecordList;
            int indexRecordLast = 0;
            bool isStarted = false;

            for (int i = 0; i < recordList.Count; i++)
            {
                var dataCurrent = (decimal)recordList[i].DataArray[indexChannel];
                var trend = GetTrend(indexChannel, indexRecordLast, i);

                if (!isStarted)
                {
                    if (trend == TREND.UP && profileArray[indexChannel].StartValue <= dataCurrent)
                    {
                        indexRecordLast = i;
                        isStarted = true;
                        // Counting restarts here and then goes up by one for each later record. If
                        // no start is ever found, the count stays at the 0 set when the profile
                        // was created.
                        profileArray[indexChannel].PassedRecordCount = 0;
                    }
                }
                else
                {
                    profileArray[indexChannel].PassedRecordCount++;
                    // The count ends at the first record above the start record that reaches
                    // EndValue, or at the first one below the start record that drops back under
                    // StartValue. If neither happens, counting runs to the end of the log.
                    if (trend == TREND.UP && profileArray[indexChannel].EndValue <= dataCurrent)
                    {
                        break;
                    }

                    if (trend == TREND.DOWN && dataCurrent < profileArray[indexChannel].StartValue)
                    {
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Mirror of CheckProfileUp for falling ranges: a range counts as configured only when
        /// StartValue is above EndValue. The unconfigured case and the judgement rules are the
        /// same.
        /// </summary>
        bool CheckProfileDown(CNwsReport.CItem reportData, CProfile[] profileArray)
        {
            bool judge = true;
            decimal[] passedTime = new decimal[6];

            for (int i = 0; i < 6; i++)
            {
                if (profileArray[i].StartValue <= profileArray[i].EndValue)
                {
                    reportData.DataList[i] = 0;
                }
                else
                {
                    CheckProfileDownCalculate(profileArray, i);

                    passedTime[i] = decimal.Multiply(profileArray[i].PassedRecordCount, (decimal)NwsReport.NwsSamplingTime);
                    reportData.DataList[i] = passedTime[i].ToString();
                    if (profileArray[i].UpperValue >= profileArray[i].LowerValue)
                    {
                        if (passedTime[i] < profileArray[i].LowerValue || profileArray[i].UpperValue < passedTime[i])
                        {
                            reportData.JudgementList[i] = CNwsReport.JUDGEMENT.NG;
                            judge = false;
                        }
                        else
                        {
                            reportData.JudgementList[i] = CNwsReport.JUDGEMENT.OK;
                        }
                    }
                }
            }

            return judge;
        }


        /// <summary>
        /// Two passes are made. The first finds the first index of the channel's highest value,
        /// using a strict comparison so that a later equal peak does not move it. The second pass
        /// uses that peak as the first reference, so the fall can only be measured after the peak.
        /// </summary>
        void CheckProfileDownCalculate(CProfile[] profileArray, int indexChannel)
        {
            var recordList = NwsReport.LogData.RecordList;
            int indexRecordLast = 0;
            // Reading record 0 throws on an empty log, and UpdateData catches and reports that.
            decimal dataMaximum = (decimal)recordList[0].DataArray[indexChannel];
            bool isStarted;

            for (int i = 0; i < recordList.Count; i++)
            {
                var dataMaximumLast = dataMaximum;
                dataMaximum = Math.Max(dataMaximum, (decimal)recordList[i].DataArray[indexChannel]);
                if (dataMaximumLast < dataMaximum)
                {
                    indexRecordLast = i;
                }
            }

            isStarted = false;
            for (int i = 0; i < recordList.Count; i++)
            {
                var dataCurrent = (decimal)recordList[i].DataArray[indexChannel];
                // GetTrend returns FLAT for every record before the peak, so none of them can
                // start the count.
                var trend = GetTrend(indexChannel, indexRecordLast, i);

                if (!isStarted)
                {
                    // The start is the first record after the peak that is below it and at or
                    // under StartValue. The reference then moves to that record, so later trends
                    // compare against the start value rather than the peak.
                    if (trend == TREND.DOWN && dataCurrent <= profileArray[indexChannel].StartValue)
                    {
                        indexRecordLast = i;
                        isStarted = true;
                        profileArray[indexChannel].PassedRecordCount = 0;
                    }
                }
                else
                {
                    profileArray[indexChannel].PassedRecordCount++;
                    // The count stops on reaching EndValue while below the start record, or on
                    // climbing back above StartValue. Example: peak 245, start 200, end 150 counts
                    // the records from the first reading at or under 200 until one is at or under
                    // 150.
                    if (trend == TREND.DOWN && dataCurrent <= profileArray[indexChannel].EndValue)
                    {
                        break;
                    }

                    if (trend == TREND.UP && profileArray[indexChannel].StartValue < dataCurrent)
                    {
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Takes the plain maximum of each channel across all records, regardless of the profile's
        /// Start and End values. Example: readings 230.5, 244.8, 241.0 give 244.8.
        /// </summary>
        bool CheckProfileHigh(CNwsReport.CItem reportData, CProfile[] profileArray)
        {
            bool judge = true;
            var recordList = NwsReport.LogData.RecordList;
            decimal[] maximum = new decimal[6];

            for (int i = 0; i < 6; i++)
            {
                maximum[i] = (decimal)recordList[0].DataArray[i];
                for (int j = 1; j < recordList.Count; j++)
                {
                    maximum[i] = Math.Max(maximum[i], (decimal)recordList[j].DataArray[i]);
                }

                reportData.DataList[i] = maximum[i].ToString();
                if (profileArray[i].UpperValue >= profileArray[i].LowerValue)
                {
                    if (maximum[i] < profileArray[i].LowerValue || profileArray[i].UpperValue < maximum[i])
                    {
                        reportData.JudgementList[i] = CNwsReport.JUDGEMENT.NG;
                        judge = false;
                    }
                    else
                    {
                        reportData.JudgementList[i] = CNwsReport.JUDGEMENT.OK;
                    }
                }
            }

            return judge;
        }


        /// <summary>
        /// Parses the six per-channel maxima back from their strings and keeps the largest as the
        /// overall peak. Only slot 0 of DataList and JudgementList is used, checked against profile
        /// 0.
        /// </summary>
        bool CheckProfileTotalHigh(CNwsReport.CItem reportData, CProfile[] profileArray, CNwsReport.CItem reportDataHigh)
        {
            bool judge = true;

            decimal totalHigh = CDataTool.GetDecimalData(reportDataHigh.DataList[0].ToString());
            for (int i = 1; i < 6; i++)
            {
                totalHigh = Math.Max(totalHigh, CDataTool.GetDecimalData(reportDataHigh.DataList[i].ToString()));
            }

            reportData.DataList[0] = totalHigh.ToString();
            // With inverted limits the overall peak is still recorded, but no judgement is
            // written.
            if (profileArray[0].UpperValue < profileArray[0].LowerValue)
            {
                return judge;
            }

            if (totalHigh < profileArray[0].LowerValue || profileArray[0].UpperValue < totalHigh)
            {
                reportData.JudgementList[0] = CNwsReport.JUDGEMENT.NG;
                judge = false;
            }
            else
            {
                reportData.JudgementList[0] = CNwsReport.JUDGEMENT.OK;
            }

            return judge;
        }


        /// <summary>
        /// Each channel's value is the overall peak minus that channel's peak, so the hottest
        /// channel always gets 0. Example: total 245.3 and channel 240.1 give 5.2, written with one
        /// decimal place.
        /// </summary>
        bool CheckProfileDeltaT(CNwsReport.CItem reportData, CProfile[] profileArray, CNwsReport.CItem reportDataTotalHigh, CNwsReport.CItem reportDataHigh)
        {
            bool judge = true;
            decimal[] temperature = new decimal[6];
            decimal totalHigh = CDataTool.GetDecimalData(reportDataTotalHigh.DataList[0].ToString());

            for (int i = 0; i < 6; i++)
            {
                temperature[i] = decimal.Subtract(totalHigh, CDataTool.GetDecimalData(reportDataHigh.DataList[i].ToString()));

                reportData.DataList[i] = temperature[i].ToString("f1");
                if (profileArray[i].UpperValue >= profileArray[i].LowerValue)
                {
                    if (temperature[i] < profileArray[i].LowerValue || profileArray[i].UpperValue < temperature[i])
                    {
                        reportData.JudgementList[i] = CNwsReport.JUDGEMENT.NG;
                        judge = false;
                    }
                    else
                    {
                        reportData.JudgementList[i] = CNwsReport.JUDGEMENT.OK;
                    }
                }
            }

            return judge;
        }


        /// <summary>
        /// StartValue and EndValue here are times. They are turned into record indices by dividing
        /// by the sampling time, with the int cast dropping the fraction. A zero sampling time
        /// returns before anything is written.
        /// </summary>
        bool CheckProfileSlopeAverage(CNwsReport.CItem reportData, CProfile[] profileArray)
        {
            decimal samplingTime = (decimal)NwsReport.NwsSamplingTime;

            if (samplingTime == 0)
            {
                return false;
            }

            bool judge = true;
            var recordList = NwsReport.LogData.RecordList;
            decimal[] slopeAverageValue = new decimal[6];

            for (int i = 0; i < 6; i++)
            {
                slopeAverageValue[i] = 0;

                int startIndex = (int)decimal.Divide(profileArray[i].StartValue, samplingTime);
                // An index past the log is clamped to the last record. Example: with start 60, end
                // 120, sampling 0.5 and 200 records, the indices are 120 and 199 rather than 240.
                if (recordList.Count < startIndex + 1)
                {
                    startIndex = recordList.Count - 1;
                }

                int endIndex = (int)decimal.Divide(profileArray[i].EndValue, samplingTime);
                if (recordList.Count < endIndex + 1)
                {
                    endIndex = recordList.Count - 1;
                }

                // If the clamped start is not before the end, the slope stays 0 and is still
                // judged. The slope is the change between the two end records over the time
                // between them, made positive, so falling and rising are judged alike.
                if (startIndex < endIndex)
                {
                    decimal deltaTemperature = decimal.Subtract((decimal)recordList[endIndex].DataArray[i], (decimal)recordList[startIndex].DataArray[i]);
                    decimal deltaTime = decimal.Subtract(decimal.Multiply(endIndex, samplingTime), decimal.Multiply(startIndex, samplingTime));
                    slopeAverageValue[i] = decimal.Divide(deltaTemperature, deltaTime);
                    if (slopeAverageValue[i] < 0)
                    {
                        slopeAverageValue[i] = -slopeAverageValue[i];
                    }
                }

                reportData.DataList[i] = slopeAverageValue[i].ToString("f1");
                if (profileArray[i].UpperValue >= profileArray[i].LowerValue)
                {
                    if (slopeAverageValue[i] < profileArray[i].LowerValue || profileArray[i].UpperValue < slopeAverageValue[i])
                    {
                        reportData.JudgementList[i] = CNwsReport.JUDGEMENT.NG;
                        judge = false;
                    }
                    else
                    {
                        reportData.JudgementList[i] = CNwsReport.JUDGEMENT.OK;
                    }
                }
            }

            return judge;
        }


        /// <summary>
        /// Uses the same window as the average slope, but takes the largest change between
        /// neighbouring records, divided by one sampling interval. Example: 150.0, 151.5, 152.0 at
        /// 0.5 give steps of 3.0 and 1.0, so the value is 3.0.
        /// </summary>
        bool CheckProfileSlopeMaximum(CNwsReport.CItem reportData, CProfile[] profileArray)
        {
            decimal samplingTime = (decimal)NwsReport.NwsSamplingTime;

            if (samplingTime == 0)
            {
                return false;
            }

            bool judge = true;
            var recordList = NwsReport.LogData.RecordList;
            decimal[] slopeMaximumValue = new decimal[6];

            for (int i = 0; i < 6; i++)
            {
                slopeMaximumValue[i] = 0;

                int startIndex = (int)decimal.Divide(profileArray[i].StartValue, samplingTime);
                if (recordList.Count < startIndex + 1)
                {
                    startIndex = recordList.Count - 1;
                }

                int endIndex = (int)decimal.Divide(profileArray[i].EndValue, samplingTime);
                if (recordList.Count < endIndex + 1)
                {
                    endIndex = recordList.Count - 1;
                }

                for (int j = startIndex; j <= endIndex; j++)
                {
                    // The last index in the window has no next record, so only the pairs from
                    // startIndex up to endIndex minus one are used.
                    if (j + 1 <= endIndex)
                    {
                        decimal deltaTemperature;
                        decimal temperatureCurrent = (decimal)recordList[j].DataArray[i];
                        decimal temperatureNext = (decimal)recordList[j + 1].DataArray[i];
                        // The three branches give the absolute difference between the two
                        // readings, so a sharp fall counts as much as a sharp rise.
                        if (temperatureCurrent < temperatureNext)
                        {
                            deltaTemperature = decimal.Subtract(temperatureNext, temperatureCurrent);
                        }
                        else if (temperatureNext < temperatureCurrent)
                        {
                            deltaTemperature = decimal.Subtract(temperatureCurrent, temperatureNext);
                        }
                        else
                        {
                            deltaTemperature = 0;
                        }

                        slopeMaximumValue[i] = Math.Max(slopeMaximumValue[i], decimal.Divide(deltaTemperature, samplingTime));
                    }
                }

                reportData.DataList[i] = slopeMaximumValue[i].ToString("f1");
                if (profileArray[i].UpperValue >= profileArray[i].LowerValue)
                {
                    if (slopeMaximumValue[i] < profileArray[i].LowerValue || profileArray[i].UpperValue < slopeMaximumValue[i])
                    {
                        reportData.JudgementList[i] = CNwsReport.JUDGEMENT.NG;
                        judge = false;
                    }
                    else
                    {
                        reportData.JudgementList[i] = CNwsReport.JUDGEMENT.OK;
                    }
                }
            }

            return judge;
        }


        /// <summary>
        /// Compares one channel's current record with a reference record. A current index before
        /// the reference returns FLAT without reading any data, which is what keeps the records
        /// before the peak from counting in the fall check.
        /// </summary>
        TREND GetTrend(int indexChannel, int indexRecordLast, int indexRecordCurrent)
        {
            if (indexRecordCurrent < indexRecordLast)
            {
                return TREND.FLAT;
            }

            var recordList = NwsReport.LogData.RecordList;
            decimal dataLast = (decimal)recordList[indexRecordLast].DataArray[indexChannel];
            decimal dataCurrent = (decimal)recordList[indexRecordCurrent].DataArray[indexChannel];

            if (dataLast < dataCurrent)
            {
                return TREND.UP;
            }
            else if (dataCurrent < dataLast)
            {
                return TREND.DOWN;
            }
            else
            {
                return TREND.FLAT;
            }
        }


        /// <summary>
        /// Holds one channel's limits: StartValue and EndValue bound the range being measured
        /// (values for rise and fall times, times for slopes), and Upper and Lower bound the
        /// accepted result. PassedRecordCount is filled in by the rise and fall calculations.
        /// </summary>
        class CProfile
        {
            public decimal StartValue;
            public decimal EndValue;
            public decimal UpperValue;
            public decimal LowerValue;
            public int PassedRecordCount;


            /// <summary>
            /// Start and End are set to the widest range. Upper and Lower are also set to the
            /// widest range here, but CreateProfileArrayArea overwrites them.
            /// </summary>
            public CProfile()
            {
                StartValue = decimal.MinValue;
                EndValue = decimal.MaxValue;
                UpperValue = decimal.MaxValue;
                LowerValue = decimal.MinValue;
                PassedRecordCount = 0;
            }


            /// <summary>
            /// Each string is parsed through CDataTool.GetDecimalData, so how empty or malformed
            /// text is read depends on that helper.
            /// </summary>
            public CProfile(string startString, string endString, string upperString, string lowerString)
            {
                StartValue = CDataTool.GetDecimalData(startString);
                EndValue = CDataTool.GetDecimalData(endString);
                UpperValue = CDataTool.GetDecimalData(upperString);
                LowerValue = CDataTool.GetDecimalData(lowerString);
                PassedRecordCount = 0;
            }


            /// <summary>
            /// Reads four consecutive condition items from indexStartValue, in the order start,
            /// end, upper, lower. With isCommon, each of the six profiles takes column 0; otherwise
            /// profile i takes column i. This is why the callers' offsets step by four.
            /// </summary>
            static public CProfile[] CreateProfileArray(CNwsReport.CItem[] itemArray, bool isCommon, int indexStartValue)
            {
                CProfile[] profileArray = new CProfile[6];

                for (int i = 0; i < 6; i++)
                {
                    if (isCommon)
                    {
                        profileArray[i] = new CProfile(itemArray[indexStartValue].DataList[0].ToString(),
                            itemArray[indexStartValue + 1].DataList[0].ToString(),
                            itemArray[indexStartValue + 2].DataList[0].ToString(),
                            itemArray[indexStartValue + 3].DataList[0].ToString());
                    }
                    else
                    {
                        profileArray[i] = new CProfile(itemArray[indexStartValue].DataList[i].ToString(),
                            itemArray[indexStartValue + 1].DataList[i].ToString(),
                            itemArray[indexStartValue + 2].DataList[i].ToString(),
                            itemArray[indexStartValue + 3].DataList[i].ToString());
                    }
                    profileArray[i].PassedRecordCount = 0;
                }

                return profileArray;
            }


            /// <summary>
            /// Builds limits for peak-style checks, which use only Upper and Lower. The two item
            /// indices need not be next to each other, and Start and End keep the widest defaults.
            /// </summary>
            static public CProfile[] CreateProfileArrayArea(CNwsReport.CItem[] itemArray, bool isCommon, int indexUpperValue, int indexLowerValue)
            {
                CProfile[] profileArray = new CProfile[6];

                for (int i = 0; i < 6; i++)
                {
                    profileArray[i] = new CProfile();

                    if (isCommon)
                    {
                        profileArray[i].UpperValue = CDataTool.GetDecimalData(itemArray[indexUpperValue].DataList[0].ToString());
                        profileArray[i].LowerValue = CDataTool.GetDecimalData(itemArray[indexLowerValue].DataList[0].ToString());
                    }
                    else
                    {
                        profileArray[i].UpperValue = CDataTool.GetDecimalData(itemArray[indexUpperValue].DataList[i].ToString());
                        profileArray[i].LowerValue = CDataTool.GetDecimalData(itemArray[indexLowerValue].DataList[i].ToString());
                    }

                    profileArray[i].PassedRecordCount = 0;
                }

                return profileArray;
            }
        }


        /// <summary>
        /// DOWN and UP mean the current record is below or above the reference record. FLAT covers
        /// equal values and records before the reference.
        /// </summary>
        enum TREND
        {
            DOWN,
            FLAT,
            UP
        }
    }
}
