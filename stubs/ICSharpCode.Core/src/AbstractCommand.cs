// Stand-in for ICSharpCode.Core (not served by NuGet): the command base that menu and toolbar
// items create and Run() on click.
namespace ICSharpCode.Core
{
	public interface ICommand
	{
		object Owner { get; set; }
		void Run();
	}

	public abstract class AbstractCommand : ICommand
	{
		object owner;

		public virtual object Owner {
			get { return owner; }
			set { owner = value; }
		}

		public abstract void Run();
	}
}
