/*
 * Describes one section plane by its normal, its shift along that normal, an enabled flag and a
 * colour, and moves these values between the verifier and its section plane renderer. The
 * LegacyImpl methods read or write the primary or secondary plane through the verifier's own
 * getters and setters. SetPrimarySectionPlane and SetSecondarySectionPlane push the same four
 * values straight into the renderer reached through verifier.myAbstractRenderer. Only Shift can
 * change after construction.
 */
using System.Drawing;
using System.Runtime.InteropServices;
using MeldeRix.Graphics;
using MeldeRix.Graphics.OpenGL;
using System;

namespace MeldeRix
{
	public class SectionPlaneDefinition
	{
		private Vectorf normalDirection;

		private float shift;

		private bool enabled;

		private Color color;

		public bool Enabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return enabled;
			}
		}

		public Vectorf NormalDirection => normalDirection;

		public float Shift
		{
			get
			{
				return shift;
			}
			set
			{
				shift = value;
			}
		}

		public Color Color => color;

		public SectionPlaneDefinition(Vectorf normalDirection, float shift, [MarshalAs(UnmanagedType.U1)] bool enabled, Color color)
		{
			this.normalDirection = normalDirection;
			this.shift = shift;
			this.enabled = enabled;
			this.color = color;
		}

		public override bool Equals(object obj)
		{
			if (!(obj is SectionPlaneDefinition))
			{
				return false;
			}
			SectionPlaneDefinition sectionPlaneDefinition = (SectionPlaneDefinition)obj;
			// Any two disabled planes count as equal, whatever their normal, shift or colour; an
			// enabled plane equals another only if all four fields match.
			if (!enabled && !sectionPlaneDefinition.enabled)
			{
				return true;
			}
			int equal;
			if (enabled == sectionPlaneDefinition.enabled && shift == sectionPlaneDefinition.shift && normalDirection.Equals(sectionPlaneDefinition.normalDirection))
			{
				equal = (color.Equals(sectionPlaneDefinition.color) ? 1 : 0);
			}
			else
			{
				equal = 0;
			}
			return equal != 0;
		}

		public override int GetHashCode()
		{
			// Hashes only the enabled flag, giving 0 when disabled and 1 when enabled, so planes
			// that Equals treats as equal, including any two disabled ones, share a hash code.
			return (!enabled) ? 0 : 1;
		}

		public SectionPlaneDefinition Clone()
		{
			Color color = this.color;
			bool enabled = this.enabled;
			float shift = this.shift;
			// Vectorf is a reference type, so the clone holds the same normal instance; only the
			// shift, flag and colour are separate copies.
			return new SectionPlaneDefinition(normalDirection, shift, enabled, color);
		}

		public static SectionPlaneDefinition GetPrimarySectionPlaneForLegacyImpl(WelrivikVerification verifier)
		{
			Vectorf normal = null;
			float planeShift = default(float);
			bool planeEnabled = default(bool);
			Color planeColor = default(Color);
			verifier.GetSectionPlane(out normal, out planeShift, out planeEnabled, out planeColor);
			return new SectionPlaneDefinition(normal, planeShift, planeEnabled, planeColor);
		}

		public static SectionPlaneDefinition GetSecondarySectionPlaneForLegacyImpl(WelrivikVerification verifier)
		{
			Vectorf normal = null;
			float planeShift = default(float);
			bool planeEnabled = default(bool);
			Color planeColor = default(Color);
			verifier.GetSecondarySectionPlane(out normal, out planeShift, out planeEnabled, out planeColor);
			return new SectionPlaneDefinition(normal, planeShift, planeEnabled, planeColor);
		}

		public void SetPrimarySectionPlaneForLegacyImpl(WelrivikVerification verifier)
		{
			verifier.SetSectionPlane(normalDirection, shift, enabled, color);
		}

		public void SetSecondarySectionPlaneForLegacyImpl(WelrivikVerification verifier)
		{
			verifier.SetSecondarySectionPlane(normalDirection, shift, enabled, color);
		}

		public void SetPrimarySectionPlane(WelrivikVerification verifier)
		{
			// Requires verifier.myAbstractRenderer and its section plane renderer to be set. The
			// normal and shift go in together, then the enabled flag, then the colour.
			SectionPlaneRenderer sectionPlaneRenderer = verifier.myAbstractRenderer.m_sectionPlaneRenderer;
			sectionPlaneRenderer.SetFirstSectionPlane(normalDirection, shift);
			sectionPlaneRenderer.SetFirstSectionPlaneEnabled(enabled);
			sectionPlaneRenderer.SetFirstSectionColor(color);
		}

		public void SetSecondarySectionPlane(WelrivikVerification verifier)
		{
			SectionPlaneRenderer sectionPlaneRenderer = verifier.myAbstractRenderer.m_sectionPlaneRenderer;
			sectionPlaneRenderer.SetSecondSectionPlane(normalDirection, shift);
			sectionPlaneRenderer.SetSecondSectionPlaneEnabled(enabled);
			sectionPlaneRenderer.SetSecondSectionColor(color);
		}
	}
}
