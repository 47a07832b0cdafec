namespace LotusToCloud
{
    // SKELETON: designer to be written
    partial class DomainNameValidationForm
    {
        private void InitializeComponent()
        {
        }
    }
}
