/*
 * Bundles a target color, made of a LAB value and an AB value, with the result of comparing a
 * Color against it. Each result carries the difference and a distance.
 */
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Classes;
using System;

namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class TargetLAB
    {
        public AB AB = null;
        public ColorIT.ColorSpaces.Classes.LAB LAB = null;


        public TargetLAB(ColorIT.ColorSpaces.Classes.LAB lab, AB ab)
        {
            this.AB = ab;
            LAB = lab;
        }
    }

    public class TargetLABResult
    {
        public ColorIT.ColorSpaces.Classes.ColorDifference Diff = null;
        public Color Color = null;
        /// <summary>
        /// Neither constructor sets Distance, so it stays at Double.MaxValue, farther than any real
        /// distance, until it is assigned.
        /// </summary>
        public double Distance = Double.MaxValue;
        public TargetLAB TargetLAB = null;

        public TargetLABResult(Color color, ColorIT.ColorSpaces.Classes.ColorDifference diff)
        {
            this.Color = color;
            Diff = diff;
            // Derives the target from color.LAB by copying its A and B into a new AB, so A 10 and
            // B -5 give an AB with A 10 and B -5. A null color throws NullReferenceException.
            this.TargetLAB = new TargetLAB(color.LAB, new AB() { A = color.LAB.A, B = color.LAB.B });
        }

        public TargetLABResult(Color color, ColorDifference diff, TargetLAB targetLAB)
        {
            this.Color = color;
            Diff = diff;
            this.TargetLAB = targetLAB;
        }
    }
}
