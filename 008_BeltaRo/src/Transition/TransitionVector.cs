/*
 * Holds one TransitionValue per component, all built with the same step count, and passes every
 * property and method on to each component in turn. Setting Value starts a transition only for
 * components whose target really changed, and Update must be called once per frame to move each
 * one by a step. IsCompleted holds only once every component has reached its target.
 */
using Microsoft.Xna.Framework;

namespace BeltaRo.Transition
{
	/// <summary>
	/// A Vector2 whose components each ease as a TransitionValue, over the same steps.
	/// </summary>
	public struct TransitionVector2
	{
		/// <summary>
		/// Kept by value and changed in place through these fields; a copy of the struct would ease
		/// on its own.
		/// </summary>
		private TransitionValue m_x, m_y;

		public TransitionVector2(int steps)
		{
			m_x = new TransitionValue(steps);
			m_y = new TransitionValue(steps);
		}

		public Vector2 Value
		{
			get { return new Vector2(m_x.Value, m_y.Value); }
			// A component given its current target again is left alone, so setting (x, sameY)
			// restarts only X while Y keeps or finishes its own run.
			set { m_x.Value = value.X; m_y.Value = value.Y; }
		}

		public Vector2 ActualValue
		{
			get { return new Vector2(m_x.ActualValue, m_y.ActualValue); }
			set { m_x.ActualValue = value.X; m_y.ActualValue = value.Y; }
		}

		public bool IsCompleted
		{
			get { return m_x.IsCompleted && m_y.IsCompleted; }
		}

		/// <summary>
		/// Later transitions use the new count; a running one keeps its step, cut back to the new
		/// count if it is past it.
		/// </summary>
		public void SetTransitionSteps(int steps)
		{
			m_x.SetTransitionSteps(steps);
			m_y.SetTransitionSteps(steps);
		}

		public void Update()
		{
			m_x.Update();
			m_y.Update();
		}
	}

	/// <summary>
	/// A Vector3 whose components each ease as a TransitionValue, over the same steps.
	/// </summary>
	public struct TransitionVector3
	{
		private TransitionValue m_x, m_y, m_z;

		public TransitionVector3(int steps)
		{
			m_x = new TransitionValue(steps);
			m_y = new TransitionValue(steps);
			m_z = new TransitionValue(steps);
		}

		public Vector3 Value
		{
			get { return new Vector3(m_x.Value, m_y.Value, m_z.Value); }
			set { m_x.Value = value.X; m_y.Value = value.Y; m_z.Value = value.Z; }
		}

		public Vector3 ActualValue
		{
			get { return new Vector3(m_x.ActualValue, m_y.ActualValue, m_z.ActualValue); }
			set { m_x.ActualValue = value.X; m_y.ActualValue = value.Y; m_z.ActualValue = value.Z; }
		}

		public bool IsCompleted
		{
			get { return m_x.IsCompleted && m_y.IsCompleted && m_z.IsCompleted; }
		}

		public void SetTransitionSteps(int steps)
		{
			m_x.SetTransitionSteps(steps);
			m_y.SetTransitionSteps(steps);
			m_z.SetTransitionSteps(steps);
		}

		public void Update()
		{
			m_x.Update();
			m_y.Update();
			m_z.Update();
		}
	}

	/// <summary>
	/// A Vector4 (a colour, as the project keeps them) whose components each ease as a
	/// TransitionValue, over the same steps.
	/// </summary>
	public struct TransitionVector4
	{
		private TransitionValue m_x, m_y, m_z, m_w;

		/// <summary>
		/// A step count of 0 or less makes setting Value jump at once, as ActualValue does.
		/// </summary>
		public TransitionVector4(int steps)
		{
			m_x = new TransitionValue(steps);
			m_y = new TransitionValue(steps);
			m_z = new TransitionValue(steps);
			m_w = new TransitionValue(steps);
		}

		public Vector4 Value
		{
			get { return new Vector4(m_x.Value, m_y.Value, m_z.Value, m_w.Value); }
			set { m_x.Value = value.X; m_y.Value = value.Y; m_z.Value = value.Z; m_w.Value = value.W; }
		}

		public Vector4 ActualValue
		{
			get { return new Vector4(m_x.ActualValue, m_y.ActualValue, m_z.ActualValue, m_w.ActualValue); }
			set { m_x.ActualValue = value.X; m_y.ActualValue = value.Y; m_z.ActualValue = value.Z; m_w.ActualValue = value.W; }
		}

		public bool IsCompleted
		{
			// With a rectangle eased here, this becomes true only once position and size have both
			// arrived.
			get { return m_x.IsCompleted && m_y.IsCompleted && m_z.IsCompleted && m_w.IsCompleted; }
		}

		public void SetTransitionSteps(int steps)
		{
			m_x.SetTransitionSteps(steps);
			m_y.SetTransitionSteps(steps);
			m_z.SetTransitionSteps(steps);
			m_w.SetTransitionSteps(steps);
		}

		public void Update()
		{
			m_x.Update();
			m_y.Update();
			m_z.Update();
			m_w.Update();
		}
	}
}
