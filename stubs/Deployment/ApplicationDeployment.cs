// Stand-in for ClickOnce's System.Deployment.Application.ApplicationDeployment (Mono's
// System.Deployment has no such type): a program here is never started through ClickOnce, so it
// is never network deployed and CurrentDeployment throws InvalidDeploymentException.
using System;

namespace System.Deployment.Application
{
    public class InvalidDeploymentException : SystemException
    {
        public InvalidDeploymentException(string message)
            : base(message)
        {
        }
    }

    public sealed class ApplicationDeployment
    {
        private ApplicationDeployment()
        {
        }

        public static bool IsNetworkDeployed => false;

        /// <summary>Always throws: the program was not started through ClickOnce.</summary>
        public static ApplicationDeployment CurrentDeployment =>
            throw new InvalidDeploymentException("The application was not started through ClickOnce.");

        /// <summary>Never reached: no deployment object exists without ClickOnce.</summary>
        public bool IsFirstRun => false;
    }
}
