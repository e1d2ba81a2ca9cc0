using UnityEngine;

namespace SelteMex
{
   
    /// <summary>
    /// Base component for network call results; subclasses handle a failure message or a success
    /// data string.
    /// </summary>
    public  abstract class PELDERIXNetworkHandlerDelegate:MonoBehaviour
    {
        public abstract void NetworkCallFailure(string errorMsg);
        public abstract void NetworkCallSuccess(string data);
    }
}
