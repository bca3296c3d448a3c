// The project's own server form under its older name (landevo.controls.Form): Subscriptions imports it under
// the alias ControlsForm; it is the same form as landevo.web.controls.Form.
namespace landevo.controls
{
    public class Form : landevo.web.controls.Form
    {
    }
}
