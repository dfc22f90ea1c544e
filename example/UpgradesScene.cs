// Clickable objects of scene 3 (upgrades and shop):
//   items item_1 .. item_14 (pages page_1..page_3; left_arrow / right_arrow page through them), done
//   buy popup: buy_btn, cancel_btn; sorry popup: sorry_close_btn
//   shop: coins_tab, gems_tab, coins_pack_1..3, two_videos_coins, three_videos_coins (coins panel);
//         gems_pack_1..3, two_videos_gems, three_videos_gems (gems panel, shown by gems_tab)
//   coins/gems bar (MenuScenes.CoinsGems): add_coins_btn, add_gems_btn, close_buy_btn
using UnityEngine;

/// <summary>Builds scene 3 "3UpgradesItems": Upgrades_Items with its item pages and popups, and the shop.</summary>
public static class UpgradesScene
{
    // Items in the order of Upgrades_Items.which_item_selected (1-14): name and prices. Three prices
    // make a multi-level item (levels 0-2; the level-2 price is never charged), one a single-level item.
    static readonly (string name, int[] prices)[] Items =
    {
        ("meat1", new[] { 150, 400, 0 }), ("meat2", new[] { 200, 500, 0 }),
        ("stoves", new[] { 300, 600, 0 }), ("fryers", new[] { 300, 600, 0 }),
        ("left_plates", new[] { 250, 500, 0 }), ("right_plates", new[] { 250, 500, 0 }),
        ("juice", new[] { 300 }), ("glasses", new[] { 200, 450, 0 }), ("fries", new[] { 400 }),
        ("cake_plates", new[] { 350, 700, 0 }), ("salad1", new[] { 500 }), ("salad2", new[] { 600 }),
        ("ketchup", new[] { 700 }), ("raita", new[] { 800 }),
    };

    public static void Make()
    {
        Build.Camera();
        Build.ClickSounds();
        var cg = MenuScenes.CoinsGems();

        var up = Build.Add<Upgrades_Items>(Build.Go("upgrades_items"));
        up.total_coins = cg.coins;
        up.total_gems = cg.gems;
        up.total_life = Build.Go("total_life", up.gameObject, -4f, 4f);

        // Item pages: page 1 shows items 1-5, page 2 items 6-10, page 3 items 11-14.
        up.buy_items = new GameObject[3];
        for (int p = 0; p < 3; p++)
            up.buy_items[p] = Build.Go("page_" + (p + 1), up.gameObject);
        Build.Off(up.buy_items[1]);
        Build.Off(up.buy_items[2]);
        up.left_btn = Build.Off(Build.Go("left_arrow", up.gameObject, -6f, 0));
        up.right_btn = Build.Go("right_arrow", up.gameObject, 6f, 0);
        Build.Button(up.left_btn, up, "ExploreItems", 2);
        Build.Button(up.right_btn, up, "ExploreItems", 1);
        Build.Button(Build.Go("done", up.gameObject, 5f, -4f), up, "Done");

        up.button_off = new GameObject[Items.Length + 1];   // index 0 unused
        up.btns_to_disable = new GameObject[Items.Length];
        var upgrades = new GameObject[Items.Length][];
        var coins = new GameObject[Items.Length][];
        var tips = new GameObject[Items.Length];
        for (int i = 0; i < Items.Length; i++)
        {
            var (name, prices) = Items[i];
            var item = Build.Go("item_" + (i + 1), up.buy_items[i / 5], -4f + 2f * (i % 5), 0);
            item.tag = "clickable";
            Build.Add<NewBehaviourScript>(item).item_number = i + 1;
            Build.Box(item, 1.5f, 1.5f);
            Build.Button(item, up, "PopUpOpen");
            up.button_off[i + 1] = up.btns_to_disable[i] = item;

            // Start shows the look and price of the saved level; everything starts off.
            upgrades[i] = new GameObject[prices.Length];
            coins[i] = new GameObject[prices.Length];
            for (int l = 0; l < prices.Length; l++)
            {
                string suffix = prices.Length > 1 ? "_level_" + l : "_bought";
                upgrades[i][l] = Build.Off(Build.Go(name + suffix, item));
                Build.Sprite(upgrades[i][l]);
                coins[i][l] = Build.Off(Build.Go(name + "_price" + (prices.Length > 1 ? "_" + l : ""), item, 0, -1f));
                Build.Label(coins[i][l], prices[l].ToString());
            }
            if (i >= 8 && i != 9)   // fries, salads, ketchup, raita
                tips[i] = Build.Off(Build.Go(name + "_recommended", item, 0, 1f));
        }
        up.meat_1_upgrades = upgrades[0]; up.meat_1_coins = coins[0];
        up.meat_2_upgrades = upgrades[1]; up.meat_2_coins = coins[1];
        up.stoves_upgrades = upgrades[2]; up.stoves_coins = coins[2];
        up.fryers_upgrades = upgrades[3]; up.fryers_coins = coins[3];
        up.plates_meat_1_upgrades = upgrades[4]; up.plates_meat_1_coins = coins[4];
        up.plates_meat_2_upgrades = upgrades[5]; up.plates_meat_2_coins = coins[5];
        up.juice_upgrades = upgrades[6][0]; up.juice_coins = coins[6][0];
        up.galsses_upgrades = upgrades[7]; up.galsses_coins = coins[7];
        up.fries_upgrades = upgrades[8][0]; up.fries_coins = coins[8][0]; up.fries_recomendation = tips[8];
        up.cake_plates_upgrades = upgrades[9]; up.cake_plates_coins = coins[9];
        up.salad1_upgrades = upgrades[10][0]; up.salad1_coins = coins[10][0]; up.salad1_recomendation = tips[10];
        up.salad2_upgrades = upgrades[11][0]; up.salad2_coins = coins[11][0]; up.salad2_recomendation = tips[11];
        up.ketchup_upgrades = upgrades[12][0]; up.ketchup_coins = coins[12][0]; up.ketchup_recomendation = tips[12];
        up.raita_upgrades = upgrades[13][0]; up.raita_coins = coins[13][0]; up.raita_recomendation = tips[13];

        // Buy popup (its buttons come on after the popup's 1 s intro) and the off-screen sorry popup.
        up.buy_popup = Build.Off(Build.Go("buy_popup", up.gameObject));
        Build.Add<Animator>(up.buy_popup);
        Build.Label(Build.Go("buy_text", up.buy_popup, 0, 1f), "Buy this item?");
        up.buy_popup_buy_btn = Build.Go("buy_btn", up.buy_popup, -1f, -1f);
        up.buy_popup_close_btn = Build.Go("cancel_btn", up.buy_popup, 1f, -1f);
        Build.Button(up.buy_popup_buy_btn, up, "BuyItem").enabled = false;
        Build.Button(up.buy_popup_close_btn, up, "ClosePopup").enabled = false;
        up.sorry_popup = Build.Go("sorry_popup", up.gameObject, -7.76f, 5.43f);
        Build.Label(Build.Go("sorry_text", up.sorry_popup, 0, 1f), "Not enough coins");
        up.sorry_popup_close_btn = Build.Go("sorry_close_btn", up.sorry_popup, 0, -1f);
        Build.Button(up.sorry_popup_close_btn, up, "SorryPopUpClose").enabled = false;

        MakeShop(cg);
    }

    /// <summary>
    /// The shop beside the items. Children of "shop": 0 shop_bg, 1 shop_title, 2 coins_tab, 3 gems_tab,
    /// 4 coins_panel (packs and video offers, each with Do_Scale), 5 gems_panel (the same, off).
    /// </summary>
    static void MakeShop(Game_Coins_Gems cg)
    {
        var shop = Build.Add<Buy_Coins_Gems>(Build.Go("shop", null, 8f, 0));
        var root = shop.gameObject;
        shop.buy_dialouge = cg.buy_dialouge;
        Build.Sprite(Build.Go("shop_bg", root));
        Build.Label(Build.Go("shop_title", root, 0, 3f), "Shop");
        Tab(Build.Go("coins_tab", root, -1f, 2f), "CoinsEnable");
        Tab(Build.Go("gems_tab", root, 1f, 2f), "GemsEnable");
        shop.coins = Build.Go("coins_panel", root);
        shop.gems = Build.Off(Build.Go("gems_panel", root));

        int[] coinPacks = { 100, 1000, 1500 }, gemPacks = { 10, 100, 200 };
        for (int n = 1; n <= 3; n++)
        {
            Pack("coins_pack_" + n, shop.coins, n, "AddingCoins", n, coinPacks[n - 1] + " coins");
            Pack("gems_pack_" + n, shop.gems, n, "AddingGems", n, gemPacks[n - 1] + " gems");
        }
        shop.video_ad_text_2 = Videos(Pack("two_videos_coins", shop.coins, 4, "AddingCoinsTwoAds"), 2);
        shop.video_ad_text_3 = Videos(Pack("three_videos_coins", shop.coins, 5, "AddingCoinsThreeAds"), 3);
        shop.video_ad_text_2_gems = Videos(Pack("two_videos_gems", shop.gems, 4, "AddingGemsTwoAds"), 2);
        shop.video_ad_text_3_gems = Videos(Pack("three_videos_gems", shop.gems, 5, "AddingGemsThreeAds"), 3);

        void Tab(GameObject tab, string method)
        {
            var shake = Build.Add<Do_Shake>(tab);
            shake.duration = 0.3f;
            shake.strength = 0.2f;
            shake.vibrato = 10;
            shake.randomness = 90f;
            Build.Add<Do_Scale>(tab);
            Build.Button(tab, shop, method);
        }

        // A panel entry: Do_Scale (CoinsEnable/GemsEnable scale every child of the panel) and a button.
        GameObject Pack(string name, GameObject panel, int row, string method, object arg = null, string text = null)
        {
            var go = Build.Go(name, panel, 0, 1f - row);
            Build.Add<Do_Scale>(go);
            Build.Button(go, shop, method, arg);
            if (text != null) Build.Label(go, text);
            return go;
        }

        // Progress labels of an n-video offer: "0/n" .. "(n-1)/n", off until Awake shows the saved count.
        GameObject[] Videos(GameObject offer, int n)
        {
            var labels = new GameObject[n];
            for (int k = 0; k < n; k++)
                Build.Label(labels[k] = Build.Off(Build.Go(offer.name + "_" + k, offer, 1f, 0)), k + "/" + n);
            return labels;
        }
    }
}
