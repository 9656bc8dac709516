/*
 * Combines the progress of registered verification instances into one percentage, caption and
 * visibility flag. Register and Unregister add or remove every instance of a MultiVerifier and
 * subscribe or unsubscribe its ProgressChanged event, whose handler only sets the invalid flag.
 * Refresh then polls GetProgress on each instance and writes Text, Value and Show for callers to
 * read.
 */
using MW.Rendering;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeRix
{
    public class ProgressHandler
    {
        public ProgressHandler()
        {
            // invalid starts true so that the first Refresh computes a result.
            invalid = true;
            jobType = VerifierJobType.Unknown;
            verifierList = new HashSet<WelrivikVerification>();
            text = "";
            val = 0;
            show = false;
        }
        private bool invalid;
        private HashSet<WelrivikVerification> verifierList;
        private VerifierJobType jobType;
        
        private String text;

        public String Text
        {
            get { return this.text; }
            set { this.text = value; }
        }

        private int val;

        public int Value
        {
            get { return this.val; }
            set { this.val = value; }
        }
        private bool show;

        public bool Show
        {
            get { return this.show; }
            set { this.show = value; }
        }

        internal void Register(MultiVerifier verifier)
        {
            foreach (WelrivikVerification instance in verifier.AllInstances)
            {
                verifierList.Add(instance);
                instance.ProgressChanged += OnVerificationProgressChanged;
            }
        }
        
        internal void Unregister(MultiVerifier verifier)
        {
            foreach (WelrivikVerification instance in verifier.AllInstances)
            {
                instance.ProgressChanged -= OnVerificationProgressChanged;
                verifierList.Remove(instance);
            }
        }

        public void Refresh()
        {
            if (invalid)
            {
                int total = 0;
                int current = 0;
                bool isShown = false;
                foreach (WelrivikVerification instance in verifierList)
                {
                    VerifierProgress progress = instance.GetProgress();
                    // Instances that are hidden or report zero total steps are left out of both
                    // sums and cannot turn Show on.
                    if (progress.isShown && progress.totalStepCount != 0) 
                    {
                        isShown = true;
                        VerifierJobType newJobType = progress.job;
                        // Text changes only when the job type differs from the last one seen. With
                        // several shown instances, the job of the last one iterated ends up in
                        // jobType, and HashSet iteration order is unspecified.
                        if (jobType != newJobType)
                        {
                            jobType = newJobType;
                            text = Enum.GetName(typeof(VerifierJobType), newJobType);
                        }
                        current = current + progress.currentStep;
                        total = total + progress.totalStepCount;
                    }    
                }
                if (total > 0)
                {
                    // The double arithmetic keeps current * 100 from overflowing int. Example: 30
                    // of 100 steps plus 10 of 50 give 40 of 150, so 4000 / 150 = 26.67, truncated
                    // to 26; Min caps the result at 100.
                    val = System.Math.Min((int)((double)current * 100.0 / total), 100);
                }
                else{
                    // With nothing to report, Show goes false and Value keeps its previous number.
                    isShown = false;
                }
                show = isShown;
            }
        }

        private void OnVerificationProgressChanged(object sender, VerifierProgress progress)
        {
            invalid = true;
        }
    }
}
