namespace Libs.Net.Shadow
{
	/// <summary>
	/// What replication keeps on each replicated object: its object id and class id, the same on
	/// the server and on every client.
	/// </summary>
	public class ShadowTag
	{
		private int m_objectId;
		private int m_classId;

		public ShadowTag(int objectId, int classId)
		{
			m_objectId = objectId;
			m_classId = classId;
		}

		public int ObjectId { get { return m_objectId; } }
		public int ClassId { get { return m_classId; } }
	}
}
