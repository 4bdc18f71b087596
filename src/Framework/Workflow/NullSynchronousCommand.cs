/*
 * A synchronous command that does nothing: it cannot be cancelled, and both execution and
 * finishing immediately report success.
 */
namespace Brimeto.TELMELIX.Framework.Workflow {
  public class NullSynchronousCommand : SynchronousCommand {
    public NullSynchronousCommand( WorkflowPanelTask task ) : base( task ) {
    }

    public override bool IsCancelEnabled {
      get {
        return false;
      }
    }

    protected override bool OnExecute() {
      return true;
    }

    protected override bool OnFinish() {
      return true;
    }
  }
}
