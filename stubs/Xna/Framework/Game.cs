// Stand-in for the XNA Framework 3.x (shared/DESIGN.md §2): the game loop, components and the
// graphics device manager, written from the project's callers. There is no window: the frame's
// screen text goes to standard output and standard input drives pad One (see StandIn).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Threading;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework
{
	public class GameTime
	{
		TimeSpan m_elapsed;
		TimeSpan m_total;

		public GameTime()
		{
		}

		public GameTime(TimeSpan total, TimeSpan elapsed)
		{
			m_total = total;
			m_elapsed = elapsed;
		}

		public TimeSpan ElapsedGameTime { get { return m_elapsed; } }
		public TimeSpan TotalGameTime { get { return m_total; } }
	}

	public interface IGameComponent
	{
		void Initialize();
	}

	public interface IUpdateable
	{
		bool Enabled { get; }
		int UpdateOrder { get; }
		void Update(GameTime gameTime);
	}

	public interface IDrawable
	{
		bool Visible { get; }
		int DrawOrder { get; }
		void Draw(GameTime gameTime);
	}

	public class GameComponent : IGameComponent, IUpdateable, IDisposable
	{
		Game m_game;

		public GameComponent(Game game)
		{
			m_game = game;
			Enabled = true;
		}

		public Game Game { get { return m_game; } }
		public bool Enabled { get; set; }
		public int UpdateOrder { get; set; }

		public virtual void Initialize()
		{
		}

		public virtual void Update(GameTime gameTime)
		{
		}

		public void Dispose()
		{
			Dispose(true);
		}

		protected virtual void Dispose(bool disposing)
		{
		}
	}

	public class DrawableGameComponent : GameComponent, IDrawable
	{
		public DrawableGameComponent(Game game)
			: base(game)
		{
			Visible = true;
		}

		public GraphicsDevice GraphicsDevice { get { return Game.GraphicsDevice; } }
		public bool Visible { get; set; }
		public int DrawOrder { get; set; }

		public override void Initialize()
		{
			base.Initialize();
			LoadContent();
		}

		protected virtual void LoadContent()
		{
		}

		public virtual void Draw(GameTime gameTime)
		{
		}
	}

	public class GameComponentCollection : Collection<IGameComponent>
	{
	}

	public class GameServiceContainer : IServiceProvider
	{
		Dictionary<Type, object> m_services = new Dictionary<Type, object>();

		public void AddService(Type type, object provider)
		{
			m_services[type] = provider;
		}

		public object GetService(Type type)
		{
			object service;
			return m_services.TryGetValue(type, out service) ? service : null;
		}
	}

	public class GraphicsDeviceManager
	{
		Game m_game;

		public GraphicsDeviceManager(Game game)
		{
			m_game = game;
			PreferredBackBufferWidth = 800;
			PreferredBackBufferHeight = 600;
			game.SetGraphicsDeviceManager(this);
		}

		public int PreferredBackBufferWidth { get; set; }
		public int PreferredBackBufferHeight { get; set; }
		public bool PreferMultiSampling { get; set; }
		public bool SynchronizeWithVerticalRetrace { get; set; }
		public bool IsFullScreen { get; set; }
		public GraphicsDevice GraphicsDevice { get { return m_game.GraphicsDevice; } }

		public void ApplyChanges()
		{
			if (m_game.GraphicsDevice != null)
				m_game.GraphicsDevice.Viewport = new Viewport { Width = PreferredBackBufferWidth, Height = PreferredBackBufferHeight };
		}
	}

	/// <summary>
	/// Runs Initialize (components, then LoadContent), then Update and Draw 60 times a second
	/// until Exit. A test steps it with Tick instead of Run.
	/// </summary>
	public class Game : IDisposable
	{
		#region Member Vars:
		static readonly TimeSpan FrameTime = TimeSpan.FromTicks(TimeSpan.TicksPerSecond / 60);
		/// <summary>
		/// Frames run after standard input has ended, before the window closes.
		/// </summary>
		const int FramesAfterInput = 60;

		GraphicsDeviceManager m_graphics;
		GraphicsDevice m_device;
		ContentManager m_content;
		GameServiceContainer m_services = new GameServiceContainer();
		GameComponentCollection m_components = new GameComponentCollection();
		List<IGameComponent> m_initialized = new List<IGameComponent>();
		bool m_bStarted = false;
		bool m_bExit = false;
		TimeSpan m_total = TimeSpan.Zero;
		#endregion

		public Game()
		{
			m_content = new ContentManager(m_services);
			IsFixedTimeStep = true;
		}

		#region Properties:
		public GraphicsDevice GraphicsDevice { get { return m_device; } }
		public ContentManager Content { get { return m_content; } }
		public GameServiceContainer Services { get { return m_services; } }
		public GameComponentCollection Components { get { return m_components; } }
		public bool IsFixedTimeStep { get; set; }
		/// <summary>
		/// Always true here; in XNA it is false while the game window lacks focus.
		/// </summary>
		public bool IsActive { get { return true; } }

		/// <summary>
		/// True once Exit has been called.
		/// </summary>
		public bool HasExited { get { return m_bExit; } }
		#endregion

		internal void SetGraphicsDeviceManager(GraphicsDeviceManager graphics)
		{
			m_graphics = graphics;
		}

		#region Loop:
		public void Run()
		{
			StandIn.StartReadingConsole();
			Stopwatch clock = Stopwatch.StartNew();
			TimeSpan next = TimeSpan.Zero;
			int framesLeft = FramesAfterInput;

			while (!m_bExit)
			{
				if (!Tick())
					break;
				if (StandIn.IsScreenChanged)
				{
					Console.WriteLine("--- frame " + StandIn.Frame + " ---");
					foreach (string line in StandIn.ScreenText)
						Console.WriteLine(line);
					Console.Out.Flush();
				}
				if (StandIn.InputFinished && !StandIn.InputPending && --framesLeft <= 0)
					break;

				next += FrameTime;
				TimeSpan wait = next - clock.Elapsed;
				if (IsFixedTimeStep && wait > TimeSpan.Zero)
					Thread.Sleep(wait);
				else if (wait < -FrameTime)
					next = clock.Elapsed;
			}
		}

		/// <summary>
		/// Runs one frame at once (Initialize first, on the first call): input, Update, Draw.
		/// Returns false once the game has exited.
		/// </summary>
		public bool Tick()
		{
			if (!m_bStarted)
			{
				m_bStarted = true;
				CreateDevice();
				Initialize();
			}
			if (m_bExit)
				return false;

			StandIn.BeginFrame();
			// Every frame advances game time by exactly one sixtieth of a second, whatever
			// IsFixedTimeStep is or however long the frame took; XNA gives real elapsed time when
			// the step is not fixed.
			m_total += FrameTime;
			GameTime time = new GameTime(m_total, FrameTime);
			Update(time);
			if (m_bExit)
				return false;
			StandIn.BeginDraw();
			Draw(time);
			StandIn.IsScreenChanged = StandIn.EndDraw();
			return !m_bExit;
		}

		public void Exit()
		{
			m_bExit = true;
		}

		/// <summary>
		/// Does nothing here; XNA resets the elapsed-time bookkeeping.
		/// </summary>
		public void ResetElapsedTime()
		{
		}

		void CreateDevice()
		{
			int width = m_graphics != null ? m_graphics.PreferredBackBufferWidth : 800;
			int height = m_graphics != null ? m_graphics.PreferredBackBufferHeight : 600;
			m_device = new GraphicsDevice(width, height);
		}
		#endregion

		#region Overridables:
		protected virtual void Initialize()
		{
			// Components added while initialising are initialised too.
			for (int i = 0; i < m_components.Count; i++)
			{
				if (!m_initialized.Contains(m_components[i]))
				{
					m_initialized.Add(m_components[i]);
					m_components[i].Initialize();
				}
			}
			LoadContent();
		}

		protected virtual void LoadContent()
		{
		}

		protected virtual void UnloadContent()
		{
		}

		protected virtual void Update(GameTime gameTime)
		{
			// Components run in the order they were added; UpdateOrder is ignored, whereas XNA
			// sorts by it. A component added after Initialize is only initialised here, on the
			// next Update, not when it is added as in XNA.
			foreach (IGameComponent component in new List<IGameComponent>(m_components))
			{
				if (!m_initialized.Contains(component))
				{
					m_initialized.Add(component);
					component.Initialize();
				}
				IUpdateable updateable = component as IUpdateable;
				if (updateable != null && updateable.Enabled)
					updateable.Update(gameTime);
			}
		}

		protected virtual void Draw(GameTime gameTime)
		{
			// DrawOrder is ignored too: components draw in collection order.
			foreach (IGameComponent component in new List<IGameComponent>(m_components))
			{
				IDrawable drawable = component as IDrawable;
				if (drawable != null && drawable.Visible)
					drawable.Draw(gameTime);
			}
		}
		#endregion

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (m_bStarted)
				UnloadContent();
			m_content.Unload();
		}
	}
}
