namespace BeltaRo.Math2
{
	/// <summary>
	/// The MT19937 pseudo-random generator: the same seed always gives the same sequence.
	/// </summary>
	public class MersenneTwister
	{
		#region Member Vars:
		private const int N = 624;
		private const int M = 397;
		private const uint MATRIX_A = 0x9908b0df;
		private const uint UPPER_MASK = 0x80000000;
		private const uint LOWER_MASK = 0x7fffffff;

		private uint[] m_state = new uint[N];
		private int m_index;
		#endregion

		#region Constructors:
		/// <summary>
		/// Seeded with 5489, MT19937's default seed, until Seed is called.
		/// </summary>
		public MersenneTwister()
		{
			Seed(5489);
		}
		#endregion

		#region Public Methods:
		public void Seed(uint seed)
		{
			m_state[0] = seed;
			for (m_index = 1; m_index < N; m_index++)
			{
				m_state[m_index] = (uint)(1812433253 * (m_state[m_index - 1] ^ (m_state[m_index - 1] >> 30)) + m_index);
			}
		}

		/// <summary>
		/// The next 32 random bits.
		/// </summary>
		public uint NextUInt()
		{
			if (m_index >= N)
			{
				for (int k = 0; k < N; k++)
				{
					uint y = (m_state[k] & UPPER_MASK) | (m_state[(k + 1) % N] & LOWER_MASK);
					m_state[k] = m_state[(k + M) % N] ^ (y >> 1) ^ ((y & 1) != 0 ? MATRIX_A : 0);
				}
				m_index = 0;
			}

			uint r = m_state[m_index++];
			r ^= (r >> 11);
			r ^= (r << 7) & 0x9d2c5680;
			r ^= (r << 15) & 0xefc60000;
			r ^= (r >> 18);
			return r;
		}

		/// <summary>
		/// A float in [0, 1).
		/// </summary>
		public float RandomF()
		{
			return (float)(NextUInt() * (1.0 / 4294967296.0));
		}

		/// <summary>
		/// An integer in [min, max): min included, max left out; min when max is not above it.
		/// </summary>
		public int RandomS(int min, int max)
		{
			if (max <= min)
				return min;
			return min + (int)(NextUInt() % (uint)(max - min));
		}

		/// <summary>
		/// A float in [min, max).
		/// </summary>
		public float RandomS(float min, float max)
		{
			return min + (max - min) * RandomF();
		}
		#endregion
	}
}
