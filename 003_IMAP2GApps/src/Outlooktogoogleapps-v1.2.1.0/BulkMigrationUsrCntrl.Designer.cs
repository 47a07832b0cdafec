namespace LotusToCloud
{
    // SKELETON: designer to be written
    partial class BulkMigrationUsrCntrl
    {
        private void InitializeComponent()
        {
        }
    }
}
