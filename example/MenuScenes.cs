// Clickable objects of the menu scenes:
//   0 main menu: play, rate_us, more_games, privacy
//   2 level selection: level_1 .. level_13 (locked ones are off), in a level's popup play_N and
//     close_N (levels 3-7 also show arrow_N until their item is bought), upgrades, shop, home
//   2 and 3 coins/gems bar: add_coins_btn, add_gems_btn, then close_buy_btn in buy_dialouge
using UnityEngine;
using UnityEngine.UI;

/// <summary>Builds scenes 0 (main menu), 1 (loading) and 2 (level selection), as the editor would.</summary>
public static class MenuScenes
{
    // One row per level 1-13: available customers, seated at a time, max orders per grid
    // (exclusive), level timer (s; level 1 hides its timer), max item (exclusive), must item,
    // customer time to stay per order (s), coins required, min coins to complete.
    static readonly int[,] Levels =
    {
        { 2, 2, 2, 120,  3,  0, 25, 100,  50 },
        { 2, 2, 3,  40,  3,  0, 20, 100,  50 },
        { 2, 2, 3,  90,  4,  0, 20, 150,  75 },
        { 2, 2, 3, 120,  5,  3, 20, 200, 100 },
        { 2, 2, 3, 120,  6,  2, 20, 200, 100 },
        { 1, 1, 3,  90,  8, 10, 25, 100,  50 },
        { 3, 2, 3, 150, 10,  0, 20, 300, 150 },
        { 3, 2, 3, 150, 10,  0, 20, 300, 150 },
        { 3, 2, 4, 150, 10,  0, 20, 300, 150 },
        { 3, 2, 4, 180, 10,  0, 20, 300, 150 },
        { 3, 2, 4, 180, 10,  7, 20, 300, 150 },
        { 4, 2, 4, 180, 10,  9, 20, 200, 100 },
        { 4, 2, 4, 180, 10,  0, 15, 200, 100 },
    };
    const int LevelCount = 13;

    public static void MainMenu()
    {
        Build.Camera();
        var menu = Build.Add<Main_Menu_1>(Build.Go("main_menu"));
        // Start positions below the screen; Start makes them jump to their places.
        menu.more_games = Build.Go("more_games", null, 0.05f, -6f);
        menu.rate_us = Build.Go("rate_us", null, 3.47f, -6f);
        menu.play = Build.Go("play", null, 1.71f, -6f);
        menu.bg_sound = Build.Sound("bg_sound", menu.gameObject);
        Build.Button(menu.play, menu, "Play");
        Build.Button(menu.rate_us, menu, "RateUs");
        Build.Button(menu.more_games, menu, "MoreGames");
        Build.Button(Build.Go("privacy", null, -3.5f, -3f), menu, "Privacy");
    }

    public static void Loading()
    {
        Build.Camera();
        Build.Add<LoadingScene>(Build.Go("loading"));
    }

    public static void LevelSelection()
    {
        Build.Camera();
        Build.ClickSounds();
        var sel = Build.Add<Level_Selection>(Build.Go("level_selection"));
        var panel = Build.Go("levels_panel", sel.gameObject);
        var popups = Build.Go("level_popups", sel.gameObject);
        sel.panel_rect = Build.Add<ScrollRect>(panel);

        // Indexed by level number (entry 0 unused) or by level - 1.
        sel.level_popups = new GameObject[LevelCount + 1];
        sel.level_stars = new Image[LevelCount + 1];
        sel.levels_buttons_objs = new GameObject[LevelCount + 1];
        sel.level_btns = new Button[LevelCount];
        sel.level_btns_dis = new Button[0];
        sel.level_locks = new GameObject[LevelCount];
        sel.level_number = new GameObject[LevelCount];
        // Levels 3-7 need a bought item (fries, salad 1, salad 2, ketchup, raita).
        sel.level_btn_to_noninterective = new Button[5];
        sel.levels_arrow = new GameObject[5];
        // Entry 0 of the level-number arrays: an unused placeholder (EnableClicks closes
        // level_popups[level_no] even before a level was picked).
        var unused = Build.Off(Build.Go("unused_level_0", popups));
        sel.level_popups[0] = sel.levels_buttons_objs[0] = unused;
        sel.level_stars[0] = Build.Image(unused, 0);

        for (int n = 1; n <= LevelCount; n++)
        {
            var btn = Build.Go("level_" + n, panel, 2f * ((n - 1) % 5), -2f * ((n - 1) / 5));
            sel.levels_buttons_objs[n] = btn;
            sel.level_btns[n - 1] = Build.UIButton(btn, sel, "LevelSelect", n);
            sel.level_btns[n - 1].enabled = false;  // Awake enables the opened levels
            sel.level_locks[n - 1] = Build.Go("lock_" + n, btn);
            sel.level_number[n - 1] = Build.Off(Build.Go("number_" + n, btn));
            Build.Text(sel.level_number[n - 1], n.ToString());
            sel.level_stars[n] = Build.Image(Build.Go("stars_" + n, btn), 0);

            var v = Build.Add<Level_Selected_Values>(btn);
            int r = n - 1;
            v.level_no = n;
            v._available_customers = Levels[r, 0];
            v._done_deal_customers_count = Levels[r, 0];
            v._how_many_customers = Levels[r, 1];
            v._min_order_per_grid = 1;
            v._max_orders_per_grid = Levels[r, 2];
            v.level_timer = Levels[r, 3];
            v._max_items_list = Levels[r, 4];
            v.must_item = Levels[r, 5];
            v.customer_time_to_stay = Levels[r, 6];
            v.total_coins_required_per_level = Levels[r, 7];
            v.min_coins_for_level_complete = Levels[r, 8];
            v.coins_give_time = 0.8f;
            v.total_coins_earned_by_user = 0;

            var popup = Build.Off(Build.Go("level_popup_" + n, popups));
            sel.level_popups[n] = popup;
            var play = Build.UIButton(Build.Go("play_" + n, popup), sel, "PlayLevel");
            Build.Button(Build.Go("close_" + n, popup, 2f, 2f), sel, "EnableClicks");
            if (n >= 3 && n <= 7)
            {
                play.interactable = false;  // until the level's item is bought
                sel.level_btn_to_noninterective[n - 3] = play;
                sel.levels_arrow[n - 3] = Build.Off(Build.Go("arrow_" + n, popup, 0, -1f));
            }
        }

        Build.Button(Build.Go("upgrades", null, -4f, -3f), sel, "UpgradeItems");
        Build.Button(Build.Go("shop", null, 4f, -3f), sel, "Shop");
        Build.Button(Build.Go("home", null, -4f, 3f), sel, "Home");

        var coinsGems = CoinsGems().transform;
        sel.add_coins_btn = coinsGems.GetChild(2).gameObject;
        sel.add_gems_btn = coinsGems.GetChild(3).gameObject;
    }

    /// <summary>
    /// The coin and gem bar with its buy dialog, for scenes 2 and 3. Children of "coins_gems":
    /// 0 coins_label, 1 gems_label, 2 add_coins_btn, 3 add_gems_btn, 4 buy_dialouge (off) holding
    /// coins_dialouge, gems_dialouge (both off) and close_buy_btn.
    /// </summary>
    public static Game_Coins_Gems CoinsGems()
    {
        var cg = Build.Add<Game_Coins_Gems>(Build.Go("coins_gems", null, 0, 4f));
        var root = cg.gameObject;
        cg.coins = Build.Go("coins_label", root, -1f, 0);
        cg.gems = Build.Go("gems_label", root, 1f, 0);
        Build.Label(cg.coins);
        Build.Label(cg.gems);
        Build.Button(Build.Go("add_coins_btn", root, -0.3f, 0), cg, "AddCoinsGems", 1);
        Build.Button(Build.Go("add_gems_btn", root, 1.7f, 0), cg, "AddCoinsGems", 2);
        cg.buy_dialouge = Build.Off(Build.Go("buy_dialouge", root, 0, -4f));
        cg.coins_dialouge = Build.Off(Build.Go("coins_dialouge", cg.buy_dialouge));
        cg.gems_dialouge = Build.Off(Build.Go("gems_dialouge", cg.buy_dialouge));
        Build.Button(Build.Go("close_buy_btn", cg.buy_dialouge, 2f, 2f), cg, "CloseBuyDialouge");
        return cg;
    }
}
