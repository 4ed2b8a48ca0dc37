/*
 * A plain queue of log items, with no members of its own.
 */
using System.Collections.Generic;

namespace TorvaZa.Infrastructure.DataLogging
{
	public class DataLogItemQueue : Queue<DataLogItem>
	{
	}
}
