/*
 * Checks whether the program is running as a ClickOnce network deployment, and if so shows a
 * message box saying so; otherwise it does nothing.
 */
using System.Windows.Forms;
using ZenveTec.ClickOnce;
using System.Deployment.Application;

namespace kyuyo
{
    class ClickOnce
    {
        public void CheckUpdate()
        {
            if (ApplicationDeployment.IsNetworkDeployed)
            {
             ApplicationDeployment appd =
                   ApplicationDeployment.CurrentDeployment;
                MessageBox.Show("IsNetworkDeployed");
            }
            else
            {
            }
        }
    }
}
