/*
 * Declares a task entity with only what GarvetroEntity gives it.
 */
namespace ZenlaNia.Garvetro
{
	public class TaskItem : GarvetroEntity
	{
	}
}
