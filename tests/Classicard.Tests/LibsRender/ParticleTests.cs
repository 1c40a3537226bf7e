/*
 * Checks that ParticleSystemManager keeps a system while its emitter is active or its particles
 * are alive, and drops it once both are done. A system whose EmitterDecayTime is -1 stays, since
 * its emitter never runs out. NewSystem builds each system on a 1280x720 device from StandIn, with
 * an emitter that emits once per frame.
 */
using System;
using Libs.Render.Particles;
using Libs.Render.Particles.Basic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Xunit;

namespace Classicard.Tests.LibsRender
{
	public class ParticleTests : IDisposable
	{
		public ParticleTests()
		{
			StandIn.Reset();
		}

		public void Dispose()
		{
			StandIn.Reset();
		}

		static ParticleSystem NewSystem(int emitterDecayTime)
		{
			ContentManager content = new ContentManager(null, "Content");
			ParticleSystem system = new ParticleSystem(StandIn.CreateDevice(1280, 720), content, null);
			Emitter emitter = new Emitter();
			emitter.EmitterDecayTime = emitterDecayTime;
			emitter.EmitsPerFrame = 1f;
			emitter.Decay = 5f;
			emitter.Speed = 1f;
			system.EmitterEx = emitter;
			return system;
		}

		[Fact]
		public void Manager_DropsASystemOnceItsEmitterIsSpentAndItsParticlesHaveDied()
		{
			ParticleSystemManager manager = new ParticleSystemManager();
			ParticleSystem decaying = NewSystem(3);
			ParticleSystem forever = NewSystem(-1);
			manager.Add(decaying);
			manager.Add(forever);

			// The emitter emits on three updates; the fourth spends it, but its particles live on.
			for (int i = 0; i < 4; i++)
				manager.Update();
			Assert.Equal(2, manager.Count);
			Assert.True(decaying.ParticleCount > 0);

			int updates = 4;
			// The loop stops after 100 updates, so a system that is never dropped ends the test
			// rather than looping forever.
			while (manager.Count == 2 && updates < 100)
			{
				manager.Update();
				updates++;
			}
			Assert.Equal(1, manager.Count);
			Assert.Equal(0, decaying.ParticleCount);
			// The decaying system must be gone within 20 updates in all, while the endless one
			// still has particles.
			Assert.True(updates < 20);
			Assert.True(forever.ParticleCount > 0);
		}
	}
}
