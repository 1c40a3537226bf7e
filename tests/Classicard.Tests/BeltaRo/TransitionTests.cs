/*
 * Checks the transition values and the random generator only through what they expose. A
 * TransitionValue reaches its target in exactly the number of Update calls given to its
 * constructor, and a linear value moves the same amount on each call. Two MersenneTwister
 * instances seeded alike return the same outputs.
 */
using BeltaRo.Math2;
using BeltaRo.Transition;
using Microsoft.Xna.Framework;
using Xunit;

namespace Classicard.Tests.BeltaRo
{
	public class TransitionTests
	{
		[Fact]
		public void TransitionValue_ReachesItsTarget_InTheStepsAsked()
		{
			TransitionValue value = new TransitionValue(10);
			value.ActualValue = 0.0f;
			value.Value = 1.0f;
			for (int i = 0; i < 9; i++)
			{
				value.Update();
				Assert.False(value.IsCompleted);
			}
			// After 9 of the 10 steps the value is near the target but not yet on it.
			Assert.InRange(value.Value, 0.9f, 1.0f);
			value.Update();
			Assert.True(value.IsCompleted);
			Assert.Equal(1.0f, value.Value);

			// Setting ActualValue jumps at once, with no transition.
			value.ActualValue = 0.25f;
			Assert.True(value.IsCompleted);
			Assert.Equal(0.25f, value.Value);
		}

		[Fact]
		public void TransitionVector_LinearValue_MoveEvenly()
		{
			LinearTransitionValue linear = new LinearTransitionValue(4);
			linear.Value = 8.0f;
			linear.Update();
			// Moving to 8 in 4 steps gives 2 per Update, so this assertion expects the value to
			// start at 0.
			Assert.Equal(2.0f, linear.Value);

			TransitionVector4 color = new TransitionVector4(3);
			color.ActualValue = Vector4.Zero;
			color.Value = Vector4.One;
			color.Update();
			color.Update();
			Assert.False(color.IsCompleted);
			color.Update();
			Assert.Equal(Vector4.One, color.Value);
		}

		[Fact]
		public void MersenneTwister_SameSeed_GivesTheSameSequence()
		{
			MersenneTwister a = new MersenneTwister();
			MersenneTwister b = new MersenneTwister();
			a.Seed(5489);
			b.Seed(5489);
			// MT19937's first output for its default seed.
			Assert.Equal(3499211612u, a.NextUInt());
			// b throws away its first output so that both generators are at the same point before
			// the RandomS comparisons.
			b.NextUInt();
			for (int i = 0; i < 1000; i++)
				Assert.Equal(a.RandomS(0, 52), b.RandomS(0, 52));

			b.Seed(1);
			// a has gone on through a thousand RandomS calls and b was reseeded with 1, so their
			// next outputs are expected to differ.
			Assert.NotEqual(a.NextUInt(), b.NextUInt());
		}
	}
}
