/*
 * Splits one overall progress into stages: each created callback scales its own progress by its
 * percent rate, offsets it by earlier stages' rates, and forwards the sum to the outer callback.
 */
using System;
using System.Collections.Generic;

namespace Core.Model
{
    public class ProgAction
    {
        private readonly Action<double> _outProgCallback;
        private readonly List<(Action<double> progCallback, double rate)> _callbacks = new List<(Action<double>, double)>();

        public ProgAction(Action<double> outProgCallback)
        {
            _outProgCallback = outProgCallback;
        }

        public Action<double> CreateProgCallback(double rate)
        {
            double lastProgress = 0.0;
            // The offset is fixed at creation as the sum of earlier rates, so creation order sets
            // stage order.
            _callbacks.ForEach(stage => lastProgress += stage.rate);
            _callbacks.Add((ProgCallback, rate));

            return ProgCallback;

            void ProgCallback(double progress)
            {
                // Rate is a percent of the whole.
                var callbackRate = rate/ 100.0;
                // With earlier rates 30, rate 50 and progress = 40, this reports 30 + 20 = 50.
                var stageProgress = progress * callbackRate;

                _outProgCallback.Invoke(lastProgress + stageProgress);
            }
        }
    }
}
