namespace LotusToCloud
{
    // SKELETON: designer to be written
    partial class OptionUsrControls
    {
        private void InitializeComponent()
        {
        }
    }
}
