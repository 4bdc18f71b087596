/*
 * Wraps a supplied delegate as a synchronous workflow command that shows the given wait message,
 * cannot be cancelled and hides its cancel button.
 */
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Workflow {
  public class ActionSynchronousCommand : SynchronousCommand {
    readonly CommandActionHandler mActionHandler;
    readonly NLSmartString mWaitMsg;

    protected override NLSmartString InitMsg {
      get { return this.mWaitMsg; }
    }

    public override bool IsCancelEnabled {
      get {
        return false;
      }
    }

    public override bool HideCancelButton {
      get { return true; }
    }

    public ActionSynchronousCommand( WorkflowPanelTask task,
      CommandActionHandler action, NLSmartString waitMsg )
      : base( task ) {
      this.mActionHandler = action;
      this.mWaitMsg = waitMsg;
    }

    /// <summary>
    /// The handler receives this command itself, and nothing checks its outcome, so execution
    /// always reports true.
    /// </summary>
    protected override bool OnExecute() {
      this.mActionHandler( this );
      return true;
    }

    protected override bool OnFinish() {
      return true;
    }
  }
}
