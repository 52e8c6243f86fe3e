/*
 * Builds sample arrays that sketch the transmitter's pulse waveform for one or two schemes,
 * working on a background task. Each finished array is published in Chart1DataPoints or
 * Chart2DataPoints, and ChartDataReady is raised with the scheme number. For each scheme, the code
 * reads Frequency plus the device's offset, OnCycles{i} and OffTime{i}. A burst is drawn as 2 ×
 * onCycles half sine waves, then, when there is off time, four decaying half waves and flat
 * samples for the rest of the off period. NbrDataPoints and ChartTime are static state shared with
 * readers and other runs.
 */
using HelperLibrary.EventArg;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ZenriNix.Helpers.PulseChartHelp
{
    public static class PulseChartHelper
    {
        public static int NbrDataPoints { get; private set; } = 1000;
        public static double[] Chart1DataPoints { get; set; } = new double[NbrDataPoints];
        public static double[] Chart2DataPoints { get; set; } = new double[NbrDataPoints];
        /// <summary>
        /// The worker reads ChartTime in its loop conditions and sample period, so a change during
        /// a run alters the chart being built.
        /// </summary>
        public static int ChartTime { get; set; } = 6;//Seconds
        public static int MaxChartZoomTime { get; } = 15;
        public static int MinChartZoomTime { get; } = 1;

        public static event EventHandler<IntEventArgs> ChartDataReady;
        /// <summary>
        /// Delegate.Target is the target of the last subscriber only, so a Control there makes
        /// every handler run on that control's thread. Control.Invoke blocks the worker until the
        /// handlers finish.
        /// </summary>
        private static void OnChartDataReady(IntEventArgs e)
        {
            EventHandler<IntEventArgs> handler = ChartDataReady;
            if (handler != null)
            {
                if (ChartDataReady.Target is Control)
                {
                    Control target = ChartDataReady.Target as Control;
                    target.Invoke(ChartDataReady, null, e);
                    return;
                }
                handler.Invoke(null, e);
            }
        }

        /// <summary>
        /// amplitude is a percentage of full scale. It is replaced by 75 whenever the connected
        /// protocol is not Modbus.
        /// </summary>
        public static void CalculateChartValues(int amplitude = 100)
        {
            // The method returns at once; callers learn of results only through ChartDataReady,
            // which fires on this worker thread.
            Task.Run(() => 
            {
                int schemeCount = 1;
                // A second scheme is drawn only when the PulseRate2 setting exists.
                if (TxSettingHelp.TxSettingHelper.Exists(Setting.PulseRate2))
                {
                    schemeCount = 2;
                }

                for (int i = 1; i <= schemeCount; i++)
                {
                    if (GlobalConfig.ConnectedTxProtocol != ProtocolType.Modbus)
                    {
                        amplitude = 75;
                    }

                    int frequency = TxSettingHelp.TxSettingHelper.GetIntValue(Setting.Frequency) + GlobalConfig.ConnectedTx.FrequencyOffset;
                    int onCycles = 0;
                    int offTime = 0;

                    // Sample count scales with frequency so each cycle keeps roughly the same
                    // resolution. The worker sizes its samples by its own count, since another
                    // worker may change the shared one meanwhile.
                    int nbrDataPoints = frequency / 2 * ChartTime;
                    NbrDataPoints = nbrDataPoints;

                    onCycles = TxSettingHelp.TxSettingHelper.GetIntValue($"OnCycles{i}");
                    offTime = TxSettingHelp.TxSettingHelper.GetIntValue($"OffTime{i}");

                    double[] dataPoints = new double[nbrDataPoints];
                    int dataPointIndex = 0;

                    int cycleCounter = 2 * onCycles;

                    // With 3750 samples over 6 s, each sample spans 0.0016 s.
                    double samplePeriod = ((double)ChartTime) / nbrDataPoints;

                    double maxAmplitude = amplitude / 100d;
                    double pulseAmplitude;

                    double frequencyCoef = frequency / 10d;
                    double angular;
                    double pulseTime = 0;
                    // offTime / 10 is treated as seconds and turned into a sample count. For
                    // example, offTime 20 gives 2 / 0.0016 = 1250 samples.
                    double offTimePoints = offTime / 10d / samplePeriod;
                    double cycleTime = 0;

                    double sine = 0;

                    // Schemes with off time start with ten zero samples, so the trace begins on a
                    // flat line.
                    if (offTimePoints > 0)
                    {
                        for (int j = 0; j < 10; j++)
                        {
                            if (dataPointIndex < dataPoints.Length)
                            {
                                dataPoints[dataPointIndex++] = sine;
                            }
                            cycleTime += samplePeriod;
                        }
                    }

                    // A scheme with neither on-cycles nor off-time has nothing to draw, and each half
                    // cycle ends at the chart's end, so a zero amplitude draws a flat line.
                    while (cycleTime < ChartTime && (onCycles > 0 || offTimePoints > 0))
                    {
                        // The half-cycle count is reset for every burst.
                        cycleCounter = 2 * onCycles;
                        if (offTime == 0)
                        {
                            pulseAmplitude = maxAmplitude;
                        }
                        else
                        {
                            // With off time, each burst ramps up from a quarter of full amplitude,
                            // adding a quarter after every half wave until it reaches
                            // maxAmplitude. Continuous output starts at full amplitude.
                            pulseAmplitude = maxAmplitude * 0.25;
                        }
                        while (cycleCounter > 0)
                        {
                            // Each inner loop runs until the sine changes sign, so one loop is one
                            // half cycle, or until the chart ends.
                            while (sine >= 0 && cycleTime < ChartTime)
                            {
                                // Samples past the array's end are dropped while time keeps
                                // advancing, so the loops still end on ChartTime.
                                if (dataPointIndex < dataPoints.Length)
                                {
                                    // Each stored sample is the value computed on the previous
                                    // pass, so the array lags the angle by one sample.
                                    dataPoints[dataPointIndex++] = sine;
                                }

                                // The angle follows pulseTime, which restarts at 0 after each off
                                // period, so every burst begins at phase zero.
                                angular = 2 * Math.PI * frequencyCoef * pulseTime;
                                sine = pulseAmplitude * Math.Sin(angular);

                                pulseTime += samplePeriod;
                                cycleTime += samplePeriod;
                            }

                            if (pulseAmplitude < maxAmplitude)
                            {
                                pulseAmplitude += maxAmplitude * 0.25;
                            }
                            cycleCounter--;

                            while (sine <= 0 && cycleTime < ChartTime)
                            {
                                if (dataPointIndex < dataPoints.Length)
                                {
                                    dataPoints[dataPointIndex++] = sine;
                                }
                                angular = 2 * Math.PI * frequencyCoef * pulseTime;
                                sine = pulseAmplitude * Math.Sin(angular);

                                pulseTime += samplePeriod;
                                cycleTime += samplePeriod;
                            }

                            if (pulseAmplitude < maxAmplitude)
                            {
                                pulseAmplitude += maxAmplitude * 0.25;
                            }
                            cycleCounter--;
                        }

                        if (offTimePoints > 0)
                        {
                            // The tail adds four half waves at 0.6, 0.45, 0.3 and 0.15 of full
                            // amplitude. tempPulseCount counts their samples so they come out of
                            // the off time.
                            cycleCounter = 4; //2 extra pulses
                            int tempPulseCount = 0;
                            pulseAmplitude = maxAmplitude * 0.6;
                            while (cycleCounter > 0)
                            {
                                //Positive half cycle
                                while (sine >= 0 && cycleTime < ChartTime)
                                {
                                    if (dataPointIndex < dataPoints.Length)
                                    {
                                        dataPoints[dataPointIndex++] = sine;
                                    } 

                                    angular = 2 * Math.PI * frequencyCoef * pulseTime;
                                    sine = pulseAmplitude * Math.Sin(angular);

                                    pulseTime += samplePeriod;
                                    cycleTime += samplePeriod;
                                    tempPulseCount++;
                                }

                                if (pulseAmplitude > 0)
                                {
                                    pulseAmplitude -= maxAmplitude * 0.15;
                                }
                                cycleCounter--;

                                //negative half cycle
                                while (sine <= 0 && cycleTime < ChartTime)
                                {
                                    if (dataPointIndex < dataPoints.Length)
                                    {
                                        dataPoints[dataPointIndex++] = sine;
                                    }

                                    angular = 2 * Math.PI * frequencyCoef * pulseTime;
                                    sine = pulseAmplitude * Math.Sin(angular);

                                    pulseTime += samplePeriod;
                                    cycleTime += samplePeriod;
                                    tempPulseCount++;
                                }

                                if (pulseAmplitude > 0)
                                {
                                    pulseAmplitude -= maxAmplitude * 0.15;
                                }
                                cycleCounter--;
                            }

                            // Zeroing both values lets the next burst start a fresh sine from
                            // zero.
                            sine = 0;
                            pulseTime = 0;

                            // The flat run fills what is left of the off time after the tail. When
                            // the tail is already longer, no flat samples are added.
                            for (int j = 0; j < offTimePoints - tempPulseCount; j++)
                            {
                                if (dataPointIndex < dataPoints.Length)
                                {
                                    dataPoints[dataPointIndex++] = sine;
                                }
                                cycleTime += samplePeriod;
                            }
                        }
                    }

                    // A new array reference is published, so a reader holding the previous array
                    // keeps a complete one.
                    if (i == 1)
                    {
                        Chart1DataPoints = dataPoints;
                    }
                    else if(i == 2)
                    {
                        Chart2DataPoints = dataPoints;
                    }

                    OnChartDataReady(new IntEventArgs(i));
                }                
            });
        }
    }
}
