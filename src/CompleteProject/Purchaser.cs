using System;                                //english version purchasing script
using UnityEngine;

namespace CompleteProject
{
    /// <summary>
    /// Store button handlers. Each Buy_ method forwards one product ID string to BuyProductID.
    /// </summary>
    public class Purchaser : MonoBehaviour
    {

        //IAP Button IDs
        //

        public static string remove_ads = "remove_ads";
        public static string level_unlock = "level_unlock";
        /// <summary>
        /// These strings are the product IDs; the coin amounts in the field names are not part of
        /// them. The fields are writable, so any code can change the ID sent.
        /// </summary>
        public static string coins10000 = "coinsone";
        public static string coins50000 = "coinstwo";
        public static string tractorpurchase = "tractor_unlock";

        // -------------------
        // MonoBehaviour Methods
        // -------------------
        void Start()
        {
        }



        public void InitializePurchasing()
        {


            // If we have already connected to Purchasing ...
            if (IsInitialized())
            {
                // ... we are done here.
                return;
            }

        }


        /// <summary>
        /// Always false, so initialising does nothing past the check, every Buy_ button only logs a
        /// failure, and restoring stops at the first check.
        /// </summary>
        private bool IsInitialized()
        {
            return false;
        }


        // ---> Product Removed Ads Buy Button Code
        public void Buy_remove_Ads()
        {
            BuyProductID(remove_ads);

        }
        // ---> Product Level Unlock Buy Button Code
        public void Level_unlock()
        {
            BuyProductID(level_unlock);
        }
        // ---> Product coins10000 Buy Button Code
        public void Buy_coins10000()
        {
            BuyProductID(coins10000);
        }
        // coins50000 
        public void Buy_coins50000()
        {
            BuyProductID(coins50000);
        }
        // Tractor
        public void Buy_tractor()
        {
            BuyProductID(tractorpurchase);
        }

        /// <summary>
        /// productId is not used on either path.
        /// </summary>
        void BuyProductID(string productId)
        {
            // If Purchasing has been initialized ...
            if (IsInitialized())
            {
            }
            else
            {
                // ... report the product look-up failure situation  
                Debug.Log("BuyProductID FAIL. Not initialized.");
            }

        }


        public void RestorePurchases()
        {
            // If Purchasing has not yet been set up ...
            if (!IsInitialized())
            {
                // ... report the situation and stop restoring. Consider either waiting longer, or retrying initialization.
                Debug.Log("RestorePurchases FAIL. Not initialized.");
                return;
            }

            // If we are running on an Apple device ... 
            if (Application.platform == RuntimePlatform.IPhonePlayer ||
                Application.platform == RuntimePlatform.OSXPlayer)
            {
                // ... begin restoring purchases
                Debug.Log("RestorePurchases started ...");
            }
            // Otherwise ...
            else
            {
                // ... we are not running on an Apple device. No work is necessary to restore purchases.
                Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
            }
        }

    }
}
