/*
 * Estimates battery life in hours as PowerFactor × power^PowerExponent, scaled by a pulse factor.
 * The constructor snaps the input pulse length to a whole number of cycles at the benchmark
 * frequency. GetBatteryLifeHours asks GetPulseFactor for that factor, which multiplies the
 * per-rate base factor by GetAdjustmentFactor. GetAdjustmentFactor compares the snapped benchmark
 * length with the actual length, onCycles / frequency.
 */
using System;

namespace ZenriNix.Helpers
{
    public class BatteryLifeCalculator
    {
        public InputValues Input { get; }
        public double BenchmarkPulseLength { get; }
        public int PowerFactor { get; }
        public int PowerExponent { get; }
        public double[] BasePulseFactors { get; }

        public BatteryLifeCalculator(double inputPulseLength, double benchmarkFrequency, int powerFactor, int powerExponent, double[] basePulseFactors)
        {
            Input = new InputValues(inputPulseLength, benchmarkFrequency);

            // Math.Round uses banker's rounding by default. For example, 0.0123 × 1000 = 12.3
            // rounds to 12 cycles, so BenchmarkPulseLength becomes 0.012.
            int intPulseLength = (int)Math.Round(inputPulseLength * benchmarkFrequency);
            BenchmarkPulseLength = intPulseLength / benchmarkFrequency;

            PowerFactor = powerFactor;
            PowerExponent = powerExponent;
            BasePulseFactors = basePulseFactors;
        }

        protected double GetAdjustmentFactor(int pulseRate, double frequency, int onCycles)
        {
            // A pulse rate of 0 means no adjustment, so onCycles and frequency are not used at
            // all.
            if(pulseRate == 0)
            {
                return 1;
            }

            double actualPulseLengh = onCycles / frequency;

            // A pulse shorter than the benchmark raises the factor. For example, a benchmark of
            // 0.012 against 10 cycles at 1000 (0.01) gives 1.2.
            return BenchmarkPulseLength / actualPulseLengh;
        }

        protected double GetPulseFactor(int pulseRate, double frequency, int onCycles)
        {
            // pulseRate indexes BasePulseFactors directly, so it must lie within that array's
            // bounds.
            return GetAdjustmentFactor(pulseRate, frequency, onCycles) * BasePulseFactors[pulseRate];
        }

        public double GetBatteryLifeHours(int power, int pulseRate, double frequency, int onCycles)
        {
            double pulseFactor = GetPulseFactor(pulseRate, frequency, onCycles);
            // Worked example: PowerFactor 100, power 2, exponent -1 and pulse factor 1.2 give 100
            // × 0.5 × 1.2 = 60 hours.
            return PowerFactor * Math.Pow(power, PowerExponent) * pulseFactor;
        }

        public class InputValues
        {
            public double PulseLength { get; }
            public double Frequency { get; }

            public InputValues(double pulseLength, double frequency)
            {
                PulseLength = pulseLength;
                Frequency = frequency;
            }
        }
    }
}
