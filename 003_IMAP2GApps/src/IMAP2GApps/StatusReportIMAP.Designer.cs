namespace LotusToCloud
{
    // SKELETON: designer to be written
    partial class StatusReportIMAP
    {
        private void InitializeComponent()
        {
        }
    }
}
