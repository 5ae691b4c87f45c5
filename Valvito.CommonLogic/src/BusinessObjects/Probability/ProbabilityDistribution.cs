/*
 * Tracks how often each numeric outcome has been seen and reports their weighted mean. Each
 * distinct value holds one Pair with a count, and a running sum of value times count and a total
 * count sit beside the list, so the mean never rescans it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Valvito.CommonLogic.BusinessObjects.Probability
{
    public class ProbabilityDistribution
    {
        List<Pair> pairs = new List<Pair>();

        private Pair[] pairsArray;

        internal Pair[] PairsArray
        {
            get { return pairsArray; }
            set { pairsArray = value; }
        }
        
        /// <summary>
        /// Sum of value times count over all pairs; Expectancy divides it by experimentsCount.
        /// </summary>
        private double valueSumm = 0;

        private int experimentsCount = 0;

        public ProbabilityDistribution()
        {
            LogicalLog.Write(LogicalLog.deserialization_message + this.GetType().Name);
        }

        public ProbabilityDistribution(Pair[] pairs)
        {
            for (int i = 0; i < pairs.Length; i++)
            {
                this.pairs.Add(pairs[i]);
                valueSumm += pairs[i].Count*pairs[i].Value;
                experimentsCount += pairs[i].Count;
            }
        }

        /// <summary>
        /// The sum and count are built from the pairs when the distribution is made; AddResult
        /// keeps them current.
        /// </summary>
        public double Expectancy
        {
            get
            {
                // With no results this is 0/0, which gives NaN. Example: value 1 seen twice and
                // value 2 once gives 4/3.
                double result = valueSumm/experimentsCount;
                // Midpoints round to even by default; 4/3 becomes 1.33.
                result = Math.Round(result, 2);
                return result;
            }
        }

        public void AddResult(double result)
        {
            foreach (Pair pair in pairs)
            {
                // Exact double equality, so 0.1+0.2 and 0.3 land in separate pairs.
                if (pair.Value == result)
                {
                    pair.Count += 1;
                    this.experimentsCount++;
                    this.valueSumm += result;
                    // The array snapshot is rebuilt after each change, so PairsArray shows the
                    // current counts.
                    this.PairsArray = pairs.ToArray();
                    return;
                }
            }
            Pair newPair = new Pair(result);
            pairs.Add(newPair);
            this.experimentsCount++;
            this.valueSumm += result;
            this.PairsArray = pairs.ToArray();
        }

        public override string ToString()
        {
            return Expectancy.ToString();
        }
    }
}
