/*
 * Registers every character and coin-pack product identifier with the Android billing manager,
 * connects to the store and, once product details arrive, turns the store's record of owned
 * products into saved unlock flags. Control moves through a chain of one-shot event handlers: init
 * subscribes OnBillingConnected, which on success requests product details and subscribes
 * OnRetrieveProductsFinised. Each handler unsubscribes itself first. The static _isInited flag,
 * exposed through isInited, becomes true only when retrieval succeeds. Owned coin packs are
 * consumed rather than flagged, and both outcomes of the retrieval are reported to two analytics
 * services.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Cloud.Analytics;

public class inAppPurchases : MonoBehaviour
{
    #region IAP products

    /// <summary>
    /// Each identifier here is passed to addProduct in init and to IsProductPurchased in
    /// OnRetrieveProductsFinised, so a value must match the store listing exactly or the product is
    /// neither offered nor restored. The saved unlock key for each product is a separate
    /// hand-written string in OnRetrieveProductsFinised, not derived from these values.
    /// </summary>
    public const string BuyA51 = "com.peltavia.skatelander.a51";
    public const string BuyAlCashSpree = "com.peltavia.skatelander.alcashspree1";
    public const string BuyAuntJune = "com.peltavia.skatelander.auntjune";
    public const string BuyLazyCat = "com.peltavia.skatelander.lazycat1";
    public const string BuyIronBot = "com.peltavia.skatelander.ironbot";
    public const string BuyPigi = "com.peltavia.skatelander.pigi";
    public const string BuyCrackhead = "com.peltavia.skatelander.crackhead";
    public const string BuyTribal = "com.peltavia.skatelander.tribal";
    public const string BuyOllieonidas = "com.peltavia.skatelander.ollieonidas";
    public const string BuyJonnyNova = "com.peltavia.skatelander.jonnynova";
    public const string BuySkateman = "com.peltavia.skatelander.skateman";
    public const string BuyBallorina = "com.peltavia.skatelander.ballorina";
    public const string BuyBlackNinja = "com.peltavia.skatelander.blackninja";
    public const string BuyCelebPuppy = "com.peltavia.skatelander.celebpuppy";
    public const string BuyChefFry = "com.peltavia.skatelander.cheffry";
    public const string BuyCowboy = "com.peltavia.skatelander.cowboy";
    public const string BuyCrisKicker = "com.peltavia.skatelander.criskicker";
    public const string BuyCrocHunter = "com.peltavia.skatelander.crochunter";
    public const string BuyDragonMaster = "com.peltavia.skatelander.dragonmaster";
    public const string BuyEggplant = "com.peltavia.skatelander.eggplant";
    public const string BuySillyKitty = "com.peltavia.skatelander.sillykitty";
    public const string BuyHomeRunner = "com.peltavia.skatelander.homerunner";
    public const string BuyHooper = "com.peltavia.skatelander.hooper";
    public const string BuyJuggleHead = "com.peltavia.skatelander.jugglehead";
    public const string BuyKangFliparoo = "com.peltavia.skatelander.kangfliparoo";
    public const string BuyKingpino = "com.peltavia.skatelander.kingpino";
    public const string BuyLadder11 = "com.peltavia.skatelander.ladder11";
    public const string BuyLilly = "com.peltavia.skatelander.lilly";
    public const string BuyLongshirePig = "com.peltavia.skatelander.longshirepig";
    public const string BuyLoveBunny = "com.peltavia.skatelander.lovebunny";
    public const string BuyMyPhone = "com.peltavia.skatelander.myphone";
    public const string BuyPitbull = "com.peltavia.skatelander.pitbull";
    public const string BuyPoop = "com.peltavia.skatelander.poop";
    public const string BuyPsyclestrong = "com.peltavia.skatelander.psyclestrong";
    public const string BuyScaryCat = "com.peltavia.skatelander.scarycat";
    public const string BuyRevengeBambo = "com.peltavia.skatelander.revengebambo";
    public const string BuyRollingDead = "com.peltavia.skatelander.rollingdead";
    public const string BuyRoyalGun = "com.peltavia.skatelander.royalgun";
    public const string BuyScareface = "com.peltavia.skatelander.scareface";
    public const string BuyScreamer = "com.peltavia.skatelander.screamer";
    public const string BuyShuvitBaba = "com.peltavia.skatelander.shubitbaba";
    public const string BuySkatan = "com.peltavia.skatelander.skatan";
    public const string BuySkatelton = "com.peltavia.skatelander.skatelton";
    public const string BuyWildBunny = "com.peltavia.skatelander.wildbunny";
    public const string BuySkatyFeet = "com.peltavia.skatelander.skatyfeet";
    public const string BuySlicerNinja = "com.peltavia.skatelander.sliverninja";
    public const string BuySumoFeet = "com.peltavia.skatelander.sumofeet";
    public const string BuyUnderdog = "com.peltavia.skatelander.underdog";
    public const string BuyIsabell = "com.peltavia.skatelander.isabell";

    /// <summary>
    /// Coin packs are registered like the others but consumed on restore instead of being turned
    /// into unlock flags, so the store lets them be bought again.
    /// </summary>
    public const string BuyDealPack1 = "com.peltavia.skatelander.coinpack1";
    public const string BuyDealPack2 = "com.peltavia.skatelander.coinpack2";
    public const string BuyDealPack3 = "com.peltavia.skatelander.coinpack3";
    public const string BuyDealPack4 = "com.peltavia.skatelander.coinpack4";
    public const string BuyDealPack5 = "com.peltavia.skatelander.coinpack5";


    /// <summary>
    /// Ten more character identifiers, registered and restored through the same paths as the group
    /// above.
    /// </summary>
    public const string BuyCrashpad = "com.peltavia.skatelander.crashpad";    
    public const string BuyAstroNut = "com.peltavia.skatelander.astronut";    
    public const string BuyFighterBoar = "com.peltavia.skatelander.fighterboar";
    public const string BuyGiftBunny = "com.peltavia.skatelander.giftbunny"; 
    public const string BuyIceChamp = "com.peltavia.skatelander.icechamp";  
    public const string BuyBitStern = "com.peltavia.skatelander.bitstern";
    public const string BuyBadWeather = "com.peltavia.skatelander.badweather";
    public const string BuyLonnie = "com.peltavia.skatelander.lonnie";
    public const string BuyMummy = "com.peltavia.skatelander.mummy";
    public const string BuyVault = "com.peltavia.skatelander.vault";


    #endregion IAP products

    /// <summary>
    /// Starts false and is set true only in the success branch of OnRetrieveProductsFinised. No
    /// shown code sets it back to false, so a later failure does not clear an earlier success.
    /// </summary>
    private static bool _isInited = false;






    #region Basic flow


    /// <summary>
    /// Registers every product identifier with the billing manager, starts the store connection and
    /// subscribes OnBillingConnected to the setup-finished event. Nothing here checks _isInited, so
    /// each call repeats every addProduct call and adds another subscription. The handlers remove
    /// themselves only when they fire.
    /// </summary>
    public static void init() {

        // Registration order differs from declaration order. Order carries no meaning in the shown
        // code, because restore looks up each product by identifier.
        AndroidInAppPurchaseManager.instance.addProduct(BuyA51);
        AndroidInAppPurchaseManager.instance.addProduct(BuyAstroNut);
        AndroidInAppPurchaseManager.instance.addProduct(BuyAlCashSpree);
        AndroidInAppPurchaseManager.instance.addProduct(BuyAuntJune);
        AndroidInAppPurchaseManager.instance.addProduct(BuyBitStern);
        AndroidInAppPurchaseManager.instance.addProduct(BuyBadWeather);
        AndroidInAppPurchaseManager.instance.addProduct(BuyOllieonidas);
        AndroidInAppPurchaseManager.instance.addProduct(BuyGiftBunny);
        AndroidInAppPurchaseManager.instance.addProduct(BuyLazyCat);
        AndroidInAppPurchaseManager.instance.addProduct(BuyIronBot);
        AndroidInAppPurchaseManager.instance.addProduct(BuyIceChamp);
        AndroidInAppPurchaseManager.instance.addProduct(BuyCrackhead);
        AndroidInAppPurchaseManager.instance.addProduct(BuyFighterBoar);
        AndroidInAppPurchaseManager.instance.addProduct(BuyTribal);
        AndroidInAppPurchaseManager.instance.addProduct(BuyShuvitBaba);
        AndroidInAppPurchaseManager.instance.addProduct(BuyJonnyNova);
        AndroidInAppPurchaseManager.instance.addProduct(BuySkateman);
        AndroidInAppPurchaseManager.instance.addProduct(BuyBallorina);
        AndroidInAppPurchaseManager.instance.addProduct(BuyBlackNinja);
        AndroidInAppPurchaseManager.instance.addProduct(BuyCelebPuppy);
        AndroidInAppPurchaseManager.instance.addProduct(BuyChefFry);
        AndroidInAppPurchaseManager.instance.addProduct(BuyCowboy);
        AndroidInAppPurchaseManager.instance.addProduct(BuyCrashpad);
        AndroidInAppPurchaseManager.instance.addProduct(BuyCrisKicker);
        AndroidInAppPurchaseManager.instance.addProduct(BuyCrocHunter);
        AndroidInAppPurchaseManager.instance.addProduct(BuyDragonMaster);
        AndroidInAppPurchaseManager.instance.addProduct(BuyEggplant);
        AndroidInAppPurchaseManager.instance.addProduct(BuySillyKitty);
        AndroidInAppPurchaseManager.instance.addProduct(BuyHomeRunner);
        AndroidInAppPurchaseManager.instance.addProduct(BuyHooper);
        AndroidInAppPurchaseManager.instance.addProduct(BuyJuggleHead);
        AndroidInAppPurchaseManager.instance.addProduct(BuyKangFliparoo);
        AndroidInAppPurchaseManager.instance.addProduct(BuyKingpino);
        AndroidInAppPurchaseManager.instance.addProduct(BuyLadder11);
        AndroidInAppPurchaseManager.instance.addProduct(BuyLonnie);
        AndroidInAppPurchaseManager.instance.addProduct(BuyLilly);
        AndroidInAppPurchaseManager.instance.addProduct(BuyLongshirePig);
        AndroidInAppPurchaseManager.instance.addProduct(BuyLoveBunny);
        AndroidInAppPurchaseManager.instance.addProduct(BuyMummy);
        AndroidInAppPurchaseManager.instance.addProduct(BuyMyPhone);
        AndroidInAppPurchaseManager.instance.addProduct(BuyPigi);
        AndroidInAppPurchaseManager.instance.addProduct(BuyPitbull);
        AndroidInAppPurchaseManager.instance.addProduct(BuyPoop);
        AndroidInAppPurchaseManager.instance.addProduct(BuyPsyclestrong);
        AndroidInAppPurchaseManager.instance.addProduct(BuyRevengeBambo);
        AndroidInAppPurchaseManager.instance.addProduct(BuyRollingDead);
        AndroidInAppPurchaseManager.instance.addProduct(BuyRoyalGun);
        AndroidInAppPurchaseManager.instance.addProduct(BuyScareface);
        AndroidInAppPurchaseManager.instance.addProduct(BuyScaryCat);
        AndroidInAppPurchaseManager.instance.addProduct(BuyScreamer);
        AndroidInAppPurchaseManager.instance.addProduct(BuyIsabell);
        AndroidInAppPurchaseManager.instance.addProduct(BuySkatan);
        AndroidInAppPurchaseManager.instance.addProduct(BuySkatelton);
        AndroidInAppPurchaseManager.instance.addProduct(BuySkatyFeet);
        AndroidInAppPurchaseManager.instance.addProduct(BuySlicerNinja);
        AndroidInAppPurchaseManager.instance.addProduct(BuySumoFeet);
        AndroidInAppPurchaseManager.instance.addProduct(BuyUnderdog);        
        AndroidInAppPurchaseManager.instance.addProduct(BuyWildBunny);
        AndroidInAppPurchaseManager.instance.addProduct(BuyVault);
        
        // Consumable Products
        AndroidInAppPurchaseManager.instance.addProduct(BuyDealPack1);
        AndroidInAppPurchaseManager.instance.addProduct(BuyDealPack2);
        AndroidInAppPurchaseManager.instance.addProduct(BuyDealPack3);
        AndroidInAppPurchaseManager.instance.addProduct(BuyDealPack4);
        AndroidInAppPurchaseManager.instance.addProduct(BuyDealPack5);
                
        // Called only after every addProduct above, so the full product list is registered when
        // the store connection begins. Its outcome is reported later through
        // ActionBillingSetupFinished.
        AndroidInAppPurchaseManager.Instance.loadStore("YOUR_GOOGLE_PLAY_LICENSE_KEY");

        AndroidInAppPurchaseManager.ActionBillingSetupFinished += OnBillingConnected;
    }

    /// <summary>
    /// Read-only view of _isInited: it is false until product details have been retrieved
    /// successfully at least once.
    /// </summary>
    public static bool isInited
    {
        get
        {
            return _isInited;
        }
    }


    //Base connection initialization event
    private static void OnBillingConnected(BillingResult result)
    {
        //Unsubscribing from event
        AndroidInAppPurchaseManager.ActionBillingSetupFinished -= OnBillingConnected;

        // A failed setup ends the chain here: product details are not requested, _isInited stays
        // as it was, no analytics event is sent and no unlock flags change.
        if (result.isSuccess)
        {
            AndroidInAppPurchaseManager.instance.retrieveProducDetails();
            // The next handler is subscribed right after the request. It removes itself on its
            // first call, as OnBillingConnected did above, so each successful setup yields one
            // retrieval pass.
            AndroidInAppPurchaseManager.ActionRetrieveProducsFinished += OnRetrieveProductsFinised;
        }
    }
    
    /// <summary>
    /// Second and last step of the chain, called when the product-detail request finishes. Because
    /// it unsubscribes first, it runs again only if OnBillingConnected subscribes it anew.
    /// </summary>
    private static void OnRetrieveProductsFinised(BillingResult result)
    {


        //Unsubscribing from event
        AndroidInAppPurchaseManager.ActionRetrieveProducsFinished -= OnRetrieveProductsFinised;

        // Everything to the end of this branch runs only when product details were retrieved.
        // Otherwise only the failure events below are sent.
        if (result.isSuccess)
        {
            // Set before the inventory is read, so isInited already reports true while the unlock
            // flags below are still being written.
            _isInited = true;
            
            // The count includes every owned product, including coin packs not yet consumed, so an
            // inventory holding only a pack still raises the notice. isRestoredPurcases is set
            // true only at the end of this branch, so later passes skip the notice while that flag
            // stays true.
            if (AndroidInAppPurchaseManager.instance.inventory.purchases.Count > 0 && !GameConstant.isRestoredPurcases)
            {
                AndroidMessage.Create("Info", "Your purchases are restored");
            }
            


            // Each owned product sets a saved flag whose key must equal the GameObject name that
            // Splash.Start passes to GameConstant.GetBool. For example, if the inventory lists
            // BuyA51, "A_5_1" is set true, and on the next Splash.Start a character named A_5_1
            // goes into UnlockedCharacters instead of a locked list. Flags are only ever set true
            // here, so a product missing from the inventory leaves its flag as it was.
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyA51))
            {
                GameConstant.SetBool("A_5_1",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyAlCashSpree))
            {
                GameConstant.SetBool("Al Cash Spree",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyAuntJune))
            {
                GameConstant.SetBool("Aunt June",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyLazyCat))
            {
                GameConstant.SetBool("Lazy Cat",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyIronBot))
            {
                GameConstant.SetBool("Iron Bot",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyPigi))
            {
                GameConstant.SetBool("Pigi",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyCrackhead))
            {
                GameConstant.SetBool("Crackhead",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyTribal))
            {
                GameConstant.SetBool("Tribal",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyOllieonidas))
            {
                GameConstant.SetBool("Ollieonidas",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyJonnyNova))
            {
                // Keys are written by hand and do not follow the identifier spelling; many contain
                // spaces that the identifiers lack. Renaming a character prefab therefore also
                // requires changing its key here.
                GameConstant.SetBool("Jonny Nova",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuySkateman))
            {
                GameConstant.SetBool("Skateman",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyBallorina))
            {
                GameConstant.SetBool("Ballorina",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyBlackNinja))
            {
                GameConstant.SetBool("Black Ninja",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyCelebPuppy))
            {
                GameConstant.SetBool("Celeb Puppy",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyChefFry))
            {
                GameConstant.SetBool("Chef Fry",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyCowboy))
            {
                GameConstant.SetBool("Cow Boy",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyCrisKicker))
            {
                GameConstant.SetBool("Cris Kicker",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyCrocHunter))
            {
                GameConstant.SetBool("Croc Hunter",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyDragonMaster))
            {
                GameConstant.SetBool("Dragon Master",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyEggplant))
            {
                GameConstant.SetBool("Eggplant",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuySillyKitty))
            {
                GameConstant.SetBool("Silly Kitty",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyHomeRunner))
            {
                GameConstant.SetBool("Home Runner",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyHooper))
            {
                // Hooper is also flagged true by the first-run defaults in Splash.Start. If that
                // default was already written, setting it again changes nothing.
                GameConstant.SetBool("Hooper",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyJuggleHead))
            {
                GameConstant.SetBool("Juggle Head",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyKangFliparoo))
            {
                GameConstant.SetBool("Kang Fliparoo",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyKingpino))
            {
                GameConstant.SetBool("Kingpino",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyLadder11))
            {
                GameConstant.SetBool("Ladder11",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyLilly))
            {
                GameConstant.SetBool("Lilly",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyLongshirePig))
            {
                GameConstant.SetBool("Longshire Pig",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyLoveBunny))
            {
                GameConstant.SetBool("Love Bunny",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyMyPhone))
            {
                GameConstant.SetBool("My Phone",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyPitbull))
            {
                GameConstant.SetBool("Pitbull",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyPoop))
            {
                GameConstant.SetBool("Poop",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyPsyclestrong))
            {
                GameConstant.SetBool("Psyclestrong",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyScaryCat))
            {
                GameConstant.SetBool("Scary Cat",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyRevengeBambo))
            {
                GameConstant.SetBool("Revenge Bambo",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyRollingDead))
            {
                GameConstant.SetBool("Rolling Dead",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyRoyalGun))
            {
                GameConstant.SetBool("Royal Gun",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyScareface))
            {
                GameConstant.SetBool("Scareface",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyScreamer))
            {
                GameConstant.SetBool("Screamer",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyShuvitBaba))
            {
                GameConstant.SetBool("Shuvit Baba",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuySkatan))
            {
                GameConstant.SetBool("Skatan",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuySkatelton))
            {
                GameConstant.SetBool("Skatelton",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyWildBunny))
            {
                GameConstant.SetBool("Wild Bunny",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuySkatyFeet))
            {
                GameConstant.SetBool("Skaty Feet",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuySlicerNinja))
            {
                GameConstant.SetBool("Slicer Ninja",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuySumoFeet))
            {
                GameConstant.SetBool("Sumo Feet",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyUnderdog))
            {
                GameConstant.SetBool("Underdog",true);
            }
            
            if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyIsabell))
            {
                GameConstant.SetBool("Isabell",true);
            }            

            if (AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyCrashpad))
            {
                // These ten checks cover the identifiers declared after the coin packs and use the
                // same set-only pattern.
                GameConstant.SetBool("Crashpad", true);
            }           
            
            if (AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyAstroNut))
            {
                GameConstant.SetBool("Astro Nut", true);
            }
            
            if (AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyFighterBoar))
            {
                GameConstant.SetBool("Fighter Boar", true);
            }
            
            if (AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyGiftBunny))
            {
                GameConstant.SetBool("Gift Bunny", true);
            }
            
            if (AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyIceChamp))
            {
                GameConstant.SetBool("Ice Champ", true);
            }
            
            if (AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyBitStern))
            {
                // Some keys in this group have no spaces, such as BitStern and BadWeather. Each
                // must match its prefab's name exactly as written.
                GameConstant.SetBool("BitStern", true);
            }
            
            if (AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyBadWeather))
            {
                GameConstant.SetBool("BadWeather", true);
            }
            
            if (AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyLonnie))
            {
                GameConstant.SetBool("Lonnie", true);
            }
            
            if (AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyMummy))
            {
                GameConstant.SetBool("Mummy", true);
            }
           
            if (AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyVault))
            {
                GameConstant.SetBool("Vault", true);
            }


            //Always consume deal packs
            if (AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyDealPack1))
            {
                // Coin packs get no saved flag. The only action is a consume request for each pack
                // the inventory reports, which releases it in the store so it can be purchased
                // again. No coin amount is credited in this method.
                AndroidInAppPurchaseManager.instance.consume(BuyDealPack1);
            }
            
            if (AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyDealPack2))
            {
                AndroidInAppPurchaseManager.instance.consume(BuyDealPack2);
            }
            
            if (AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyDealPack3))
            {
                AndroidInAppPurchaseManager.instance.consume(BuyDealPack3);
            }
            
            if (AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyDealPack4))
            {
                AndroidInAppPurchaseManager.instance.consume(BuyDealPack4);
            }

            if (AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(BuyDealPack5))
            {
                AndroidInAppPurchaseManager.instance.consume(BuyDealPack5);
            }            

            // Runs after every flag above has been written, so whatever handles AfterRestore on
            // the camera's GameObject sees the restored unlocks. Unity's SendMessage requires a
            // receiver by default, so a missing AfterRestore method logs an error.
            tk2dCamera.Instance.SendMessage("AfterRestore");  
            
            
            // The success outcome is reported twice: once through this analytics plugin with a
            // value of 0, and once through Unity Analytics below. The event and field strings are
            // sent as written, so changing them separates new reports from existing ones.
            SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Restore Purcase", "Status", "Success", 0L); 

            // The same outcome is sent as a custom event whose single Status parameter carries the
            // result.
            UnityAnalytics.CustomEvent("Restore Purchase", new Dictionary<string, object>
            {
                {"Status", "Success"},
            });
            // Set last, after the notice check above, so the first successful pass can still show
            // the notice and later passes skip it.
            GameConstant.isRestoredPurcases = true;
        }

        else
        {
            // On failure no flags are written, no pack is consumed, AfterRestore is not sent and
            // _isInited keeps its previous value. Only the two Failed events go out.
            SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Restore Purcase", "Status", "Failed", 0L);

            UnityAnalytics.CustomEvent("Restore Purchase", new Dictionary<string, object>
            {
                {"Status", "Failed"},
            });
        }
    }

    #endregion
}
