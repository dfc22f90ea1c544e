// Kitchen (scene 4): what a player taps and drags.
//   click left_meat / right_meat: raw meat onto the first free bought stove / fryer (stove_1..3, fryer_1..3)
//   once cooked: drag stove_N/stove_meat(Clone) plate_area_1..3 (or Dust_Bin_1); fryer_N/fryer_meat(Clone) plate_area_4..6
//   drag salad_1, ketchup_1 onto plate_area_1..3; salad_2, raita_1 onto plate_area_4..6 (the refill is NAME(Clone))
//   serve: drag plate_area_N, glass_1..3, fries_1 or cake_plate_1..3 onto customer_K(Clone)/grid (K as `show` lists)
//   bin: drag plate_area_N Dust_Bin_1; grills: drag raw_meat stove_jali_1, then raw_meat(Clone) stove_jali_2
//   click customer_K(Clone)/grid: clears that customer's order and sends the customer away
//   click pause_btn, then close_btn or quit_btn; time-up offer: more_time_btn, close_time_btn
//   result: home_btn, next_btn, retry_btn, map_btn
using UnityEngine;
using UnityEngine.UI;

/// <summary>Builds scene 4 "4Kitchen" and its prefabs, as the editor would. Layout: customers' seats in a row
/// at y 3, plates and glasses at y 0, stoves, fries, cake plates and fryers at y -3, stations, grills and the
/// bin at y -6, all 2 units apart with 1x1 colliders, so that nothing overlaps unless dragged onto it.</summary>
public static class KitchenScene
{
    /// <summary>The editor's tap wiring on the prefab's order grid (a Wire would not follow the customer copies):
    /// a tap on an open grid clears the order and sends the customer away.</summary>
    public class GridTap : MonoBehaviour
    {
        void OnMouseDown() => GetComponent<Object_destroyer>().DEstryObject();
    }

    public static void Make()
    {
        Build.Camera();
        Build.ClickSounds();
        GameObject cam = GameObject.Find("Main Camera");

        GameObject Spr(string name, GameObject parent = null, float x = 0, float y = 0, string art = null)
        {
            GameObject g = Build.Go(name, parent, x, y);
            Build.Sprite(g, art);
            return g;
        }
        GameObject Hidden(string name, GameObject parent, float x = 0, float y = 0)
        {
            GameObject g = Spr(name, parent, x, y);
            g.GetComponent<SpriteRenderer>().enabled = false;
            return g;
        }
        // A timer: its holder is off until a script shows it; the scripts fill the Image under it.
        Image Timer(string name, GameObject parent, out GameObject holder)
        {
            holder = Build.Off(Build.Go(name, parent, 0, 0.8f));
            return Build.Image(Build.Go(name + "_fill", holder));
        }

        // ---- prefabs ----
        GameObject Meat<TCook, TDrag>(string name, string art) where TCook : Component, new() where TDrag : Component, new()
        {
            GameObject m = Spr(name, null, 0, 0, art);
            Build.Box(m, 1, 1, false);
            Build.Add<Green_Timer>(m);
            Do_Shake shake = Build.Add<Do_Shake>(m);
            shake.duration = 0.5f; shake.strength = 0.2f; shake.vibrato = 10; shake.randomness = 90;
            Build.Add<TCook>(m);
            Build.Add<TDrag>(m);
            Build.Add<ParticleSystem>(Build.Go("smoke", m));
            Build.Add<ParticleSystem>(Build.Go("burn", m));
            return EngineHost.Prefab(m, name);
        }
        GameObject stoveMeat = Meat<Left_meat_cook, Left_Meat_Drag>("stove_meat", "left_meat_1_b");
        stoveMeat.GetComponent<Left_meat_cook>().color_obj = new Color(0.25f, 0.15f, 0.1f);
        GameObject fryerMeat = Meat<Right_Meat_Cook, Right_Meat_Drag>("fryer_meat", "right_meat_1_b");
        fryerMeat.GetComponent<Right_Meat_Cook>().color_obj = new Color(0.25f, 0.15f, 0.1f);
        EngineHost.Prefab(Build.Go("obj_to_be_destroyed"), "obj_to_be_destroyed");

        // Order items (Making_Scene.grid_items_list), indexed as the level data draws them.
        string[] dishes = { "gmeat1", "gmeat2", "juice", "fries", "gmeats1", "gmeats2", "gmeatk1", "gmeatsk1", "gmeatr2", "gmeatsr2", "cake" };
        var items = new GameObject[dishes.Length];
        for (int i = 0; i < dishes.Length; i++)
        {
            GameObject item = Spr("order_" + dishes[i]);
            item.tag = dishes[i];
            Build.Add<Item_Done>(item)._done_sprite = Hidden("tick", item, 0.2f, 0.2f);
            items[i] = EngineHost.Prefab(item);
        }

        // Customers: child 0 the character (child 0 its sad look, child 1 its Animator), child 1 the order grid
        // (cells 0-2, child 3 the patience bar's holder). The grid sits on the customer's origin, i.e. its seat.
        var customers = new GameObject[6];
        var sad = new Sprite[6];
        for (int k = 0; k < 6; k++)
        {
            GameObject c = Build.Go("customer_" + (k + 1));
            Build.Add<Characters>(c);
            GameObject body = Spr("character", c, 0, 1.2f, "character_" + (k + 1));
            Hidden("sad", body);
            Build.Add<Animator>(Build.Go("walk", body));
            GameObject grid = Build.Go("grid", c);
            grid.tag = "grid";
            grid.transform.localScale = new Vector3(0, 0, 1);  // pops up when the order opens
            Build.Add<Order_Generator>(grid);
            Build.Add<Object_destroyer>(grid);
            Build.Add<GridTap>(grid);
            Build.Box(grid, 1, 1, false);
            for (int cell = 0; cell < 3; cell++) Build.Go("cell_" + (cell + 1), grid, -0.35f + 0.35f * cell, 0.1f);
            Build.Add<Customer_timer_decrease>(Spr("patience_bar", Build.Go("patience", grid, 0, -0.4f)));
            sad[k] = Build.Art("sad_character_" + (k + 1));
            customers[k] = EngineHost.Prefab(c);
        }

        // ---- scene ----
        GameObject kitchen = Build.Go("kitchen");
        Making_Scene ms = Build.Add<Making_Scene>(kitchen);
        Meat_2 meat2 = Build.Add<Meat_2>(Build.Go("meat_2"));  // its own object: a tap reaches one LeftMeatStove
        Customer_Caller caller = Build.Add<Customer_Caller>(kitchen);
        ms.camera_pos = cam;
        ms._cooking_time = meat2._cooking_time = 3f;
        ms.grid_items_list = items;
        ms.stove_reserved = new bool[3];
        meat2.fryer_reserved = new bool[3];
        ms.is_character_there = new bool[4];

        // Seats: customer_parent_obj at the origin, seats 0-3 in a row at the top, the entry point as child 4,
        // up and to the left, so that a leaving customer's closed grid (still a collider) passes above the others.
        GameObject seats = Build.Go("customer_parent_obj");
        caller.customer_parent_obj = seats;
        caller.character_pos = new GameObject[4];
        for (int s = 0; s < 4; s++) caller.character_pos[s] = Build.Go("seat_" + (s + 1), seats, -6 + 4 * s, 3);
        Build.Go("customer_entry", seats, -12, 7);
        caller.my_character = customers;
        caller.sad_characters = sad;
        Build.Go("GRID (1)");

        // Stoves (x -9, -7, -5) and fryers (x 5, 7, 9) at y -3; each keeps its lock and timer holders as children.
        ms.stove_array = new GameObject[3]; ms.stoves_locks = new GameObject[3];
        ms.green_stove_timer = new GameObject[3]; ms.red_stove_timer = new GameObject[3];
        ms.left_meat_greeng_timer = new Image[3]; ms.left_meat_red_timer = new Image[3];
        meat2.fryer_array = new GameObject[3]; ms.fryer_locks = new GameObject[3];
        meat2.green_fryer_timer = new GameObject[3]; meat2.red_fryer_timer = new GameObject[3];
        meat2.right_meat_green_timer = new Image[3]; meat2.right_meat_red_timer = new Image[3];
        for (int i = 0; i < 3; i++)
        {
            string n = (i + 1).ToString();
            GameObject stove = Spr("stove_" + n, null, -9 + 2 * i, -3, "blue_stove");
            Build.Add<Stove_Change>(stove);
            Build.Add<_2dxFX_Fire>(stove).enabled = false;
            ms.stove_array[i] = stove;
            ms.stoves_locks[i] = Spr("stove_lock_" + n, stove, 0, 0, "lock");
            ms.left_meat_greeng_timer[i] = Timer("stove_green_" + n, stove, out ms.green_stove_timer[i]);
            ms.left_meat_red_timer[i] = Timer("stove_red_" + n, stove, out ms.red_stove_timer[i]);

            GameObject fryer = Spr("fryer_" + n, null, 5 + 2 * i, -3, "fryer");
            Build.Add<_2dxFX_Liquid>(Spr("fryer_oil_" + n, fryer)).enabled = false;   // child 0
            meat2.fryer_array[i] = fryer;
            ms.fryer_locks[i] = Spr("fryer_lock_" + n, fryer, 0, 0, "lock");
            meat2.right_meat_green_timer[i] = Timer("fryer_green_" + n, fryer, out meat2.green_fryer_timer[i]);
            meat2.right_meat_red_timer[i] = Timer("fryer_red_" + n, fryer, out meat2.red_fryer_timer[i]);
        }

        // Plates at y 0: plate_area_1..3 (x -9, -7, -5) take stove meat, plate_area_4..6 (x 5, 7, 9) fryer meat.
        // Child 0 holds the meat, salad and sauce slots (the food's container becomes its child 3); child 1 the lock.
        ms.Left_plates_col = new GameObject[3]; ms.Right_plates_col = new GameObject[3];
        ms.plate_left_locks = new GameObject[3]; ms.plate_right_locks = new GameObject[3];
        ms.meat1_acook_change = new GameObject[3]; ms.meat2_acook_change = new GameObject[3];
        for (int i = 0; i < 6; i++)
        {
            string n = (i + 1).ToString();
            bool left = i < 3;
            GameObject plate = Spr("plate_area_" + n, null, left ? -9 + 2 * i : 5 + 2 * (i - 3), 0, "plate");
            Build.Add<food_trigger>(plate);
            Build.Add<plate_bool_script>(plate);
            Build.Box(plate, 1, 1, false);
            GameObject slots = Build.Go("plate_slots_" + n, plate);
            GameObject meatSlot = Hidden("meat_slot_" + n, slots);
            Hidden("salad_slot_" + n, slots, -0.25f, 0.15f);
            Hidden("sauce_slot_" + n, slots, 0.25f, 0.15f);
            GameObject plateLock = Spr("plate_lock_" + n, plate, 0, 0, "lock");
            (left ? ms.Left_plates_col : ms.Right_plates_col)[i % 3] = plate;
            (left ? ms.plate_left_locks : ms.plate_right_locks)[i % 3] = plateLock;
            (left ? ms.meat1_acook_change : ms.meat2_acook_change)[i % 3] = meatSlot;
        }

        // Glasses at y 0 (x -2, 0, 2), off until bought; child 1 the juice (empty: y scale 0), child 2 the fill timer.
        GameObject jug = Spr("jug", null, 0, 1.8f, "yellow_jug");
        Build.Add<tk2dButton>(jug);
        Glass_Juice juice = Build.Add<Glass_Juice>(jug);
        juice.main_jug = ms.yellow_jug = jug;
        juice.fillig_time = 2f;
        juice.jug_positions = new Vector3[4];
        juice.jug_positions[3] = jug.transform.position;
        juice.jug_filler = Build.Art("jug_filling"); juice.jug_not_filler = Build.Art("yellow_jug");
        juice.red_jug_filler = Build.Art("red_jug_filling"); juice.red_jug_not_filler = Build.Art("red_jug");
        juice.Galsses = new GameObject[3]; juice.Glasses_Timer = new GameObject[3]; juice.Timer_image = new Image[3];
        ms.Glasses = juice.Galsses;
        ms.Glasses_juice = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            string n = (i + 1).ToString();
            GameObject glass = Build.Off(Spr("glass_" + n, null, -2 + 2 * i, 0, "glass"));
            Build.Add<Juice_Filled_Checker>(glass);
            Build.Add<Juice_Trigger>(glass);
            Build.Box(glass);
            Spr("glass_front_" + n, glass);
            GameObject liquid = Spr("juice_" + n, glass, 0, 0, "yellow_juice");
            liquid.transform.localScale = new Vector3(1, 0, 1);
            GameObject timer = Build.Off(Build.Go("glass_timer_" + n, glass, 0, 0.8f));
            Build.Image(Build.Go("glass_timer_bg_" + n, timer), 1);
            GameObject fill = Build.Go("glass_timer_fill_" + n, timer);
            juice.Timer_image[i] = Build.Image(fill);
            Build.Add<Glass_Green_Timer>(fill);
            juice.Galsses[i] = glass;
            juice.Glasses_Timer[i] = timer;
            ms.Glasses_juice[i] = liquid;
            juice.jug_positions[i] = new Vector3(-2 + 2 * i, 1.2f, 0);
        }

        // Fries (x -3) and cake plates (x -1, 1, 3) at y -3. A cake plate's child 1 is its cake.
        GameObject fries = Build.Off(Spr("fries_1", null, -3, -3, "fries"));
        fries.tag = "fries";
        Build.Add<Fries_Trigger>(fries);
        Build.Add<Glass_Drag>(fries);
        Build.Box(fries);
        ms.fries = fries;
        ms.Cake_plates_col = new GameObject[3]; ms.cake_plates_locks = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            string n = (i + 1).ToString();
            GameObject cakePlate = Spr("cake_plate_" + n, null, -1 + 2 * i, -3, "cake_plate");
            cakePlate.tag = "cake";
            Build.Add<Cake_Trigger>(cakePlate);
            Build.Add<Plate_Has_Cake>(cakePlate)._has_cake = true;
            Build.Add<Cake_Drag>(cakePlate);
            Build.Box(cakePlate, 1, 1, false);
            ms.cake_plates_locks[i] = Spr("cake_lock_" + n, cakePlate, 0, 0, "lock");
            Spr("cake_" + n, cakePlate, 0, 0.2f, "cake");
            ms.Cake_plates_col[i] = cakePlate;
        }

        // Stations at y -6, off until their level: the item to drag and the spot where its next piece appears.
        GameObject Station<T>(string item, string tag, float x, out GameObject spot) where T : Component, new()
        {
            GameObject station = Build.Off(Build.Go(item + "_station", null, x, -6));
            spot = Hidden(item + "_spot", station);
            GameObject piece = Spr(item, station);
            piece.tag = tag;
            Build.Add<T>(piece);
            Build.Box(piece);
            return station;
        }
        ms.salad1_ob = ms.left_salad_parent = Station<Left_Salad_Drag>("salad_1", "salad", -9, out ms.left_salad_position);
        ms.kectup_ob = ms.ketchup_parent = Station<Ketchup_Drag>("ketchup_1", "ketchup", -7, out ms.ketchup_position);
        ms.salad2_ob = meat2.right_salad_parent = Station<Right_Salad_Drag>("salad_2", "rsalad", 5, out meat2.right_salad_position);
        ms.raita_ob = meat2.raita_parent = Station<Raita_Drag>("raita_1", "chatni", 7, out meat2.raita_position);

        // Raw meat piece (x -5) beside the grills (x -3, -1); the bin (x 1) and a plate_trigger spot (x 3), y -6.
        ms.leftMeatInsObj = Build.Go("raw_meat_tray", null, -5, -6);
        GameObject raw = Spr("raw_meat", ms.leftMeatInsObj, 0, 0, "left_meat_1_b");
        Build.Add<Meat_Trigger>(raw);
        Build.Add<Left_Meat_Drag>(raw);
        Build.Box(raw);
        for (int i = 1; i <= 2; i++) Build.Box(Spr("stove_jali_" + i, null, -5 + 2 * i, -6, "grill"));
        GameObject bin = Spr("Dust_Bin_1", null, 1, -6, "dust_bin");
        Build.Add<dust_bin_trigger>(bin);
        Build.Box(bin);
        Spr("bin_lid", bin);
        GameObject wash = Spr("plate_wash", null, 3, -6);
        Build.Add<plate_trigger>(wash);
        Build.Box(wash);

        // Sounds and timer.
        Sounds_Scripts sounds = Build.Add<Sounds_Scripts>(Build.Go("kitchen_sounds"));
        sounds.juice_filling = Build.Sound("juice_filling", sounds.gameObject);
        sounds.tick = Build.Sound("tick", sounds.gameObject);
        sounds.cooking_stove = Build.Sound("cooking_stove", sounds.gameObject);
        sounds.frying = Build.Sound("frying", sounds.gameObject);
        GameObject timerObj = Build.Go("game_timer", null, 0, 4.6f);
        Game_Timer gameTimer = Build.Add<Game_Timer>(timerObj);
        gameTimer.start_game_time = true;
        gameTimer.game_time = 60;
        gameTimer.grid_front_mask = Spr("timer_bar", timerObj);
        ms.game_timer = timerObj;

        // canvas_1: the playing view's labels and buttons.
        GameObject canvas1 = ms.canvas_1 = Build.Go("canvas_1");
        ms.game_timer_text = Build.Go("timer_text", canvas1);
        gameTimer.timer_text = Build.Text(ms.game_timer_text, "00:00");
        ms.customer_number = Build.Text(Build.Go("customers_left", canvas1));
        Coins_Scripts coins = Build.Add<Coins_Scripts>(Build.Go("coins_score", canvas1));
        coins.coins_text = Build.Text(coins.gameObject);
        coins.maskbar_coins = Spr("coins_bar", canvas1);
        // Raw meat sources: their Image, the meat prefab and one more sprite take the bought meat's raw look.
        GameObject[] Source(string name, Component target, GameObject prefab, GameObject third)
        {
            GameObject src = Build.Go(name, canvas1);
            Build.Image(src, 1);
            Build.Button(src, target, "LeftMeatStove");
            return new[] { src, prefab, third ?? Spr(name + "_pile", src, 0, 0, "right_meat_1_b") };
        }
        ms.meat1_bcook_change = Source("left_meat", ms, stoveMeat, raw);
        ms.meat2_bcook_change = Source("right_meat", meat2, fryerMeat, null);

        // Pause: the button on canvas_1, its popup above the kitchen (the camera moves up to it).
        Pause_Script pause = Build.Add<Pause_Script>(Build.Go("pause_menu", null, 0, 9.25f));
        pause.camera_move = cam;
        Build.UIButton(Build.Go("pause_btn", canvas1), pause, "PauseGame");
        Build.Button(Build.Go("close_btn", pause.gameObject, -1, 0), pause, "Close");
        Build.Button(Build.Go("quit_btn", pause.gameObject, 1, 0), pause, "Quit");

        // time_canvas: the time-up offer.
        GameObject timeCanvas = ms.time_canvas = gameTimer.more_time_popup = Build.Off(Build.Go("time_canvas"));
        Time_Up timeUp = Build.Add<Time_Up>(timeCanvas);
        Build.UIButton(Build.Go("more_time_btn", timeCanvas), timeUp, "TimeMoreAdd");
        Build.UIButton(Build.Go("close_time_btn", timeCanvas), timeUp, "CloseTimeOutPopup");

        // canvas_2: the result. The win popup's child 4 holds the stars, whose child 1 is the filled Image.
        GameObject canvas2 = ms.canvas_2 = Build.Off(Build.Go("canvas_2"));
        Level_Done_Popup done = Build.Add<Level_Done_Popup>(canvas2);
        done.Levels = new Sprite[14];
        for (int l = 0; l < 14; l++) done.Levels[l] = Build.Art("level_" + l);
        GameObject win = Build.Off(Build.Go("win_popup", canvas2));
        done.win_popups = new GameObject[] { null, win };
        Build.Text(Build.Go("win_title", win), "Level complete");
        done.coins_text = Build.Text(Build.Go("win_coins", win));
        done.gems_text = Build.Text(Build.Go("win_gems", win));
        done.win_popup_target_img = Build.Image(Build.Go("win_level", win), 1);
        GameObject stars = Build.Go("stars", win);
        Build.Image(Build.Go("stars_bg", stars), 1);
        Build.Image(Build.Go("stars_fill", stars));
        GameObject lose = done.loose_popup = done.LooseTimerPopup = Build.Off(Build.Go("lose_popup", canvas2));
        Build.Text(Build.Go("lose_title", lose), "Level failed");
        done.loose_coins_text = Build.Text(Build.Go("lose_coins", lose));
        done.loose_popup_target_img = done.level_img = Build.Image(Build.Go("lose_level", lose), 1);
        done.clapping = Build.Sound("clapping", canvas2);
        done.weeping = Build.Sound("weeping", canvas2);
        done.part_1 = Build.Add<ParticleSystem>(Build.Go("confetti_1", canvas2));
        done.part_2 = Build.Add<ParticleSystem>(Build.Go("confetti_2", canvas2));
        done.part_3 = Build.Add<ParticleSystem>(Build.Go("confetti_3", canvas2));
        string[] results = { "home_btn", "Home", "next_btn", "Next", "retry_btn", "Retry", "map_btn", "Map" };
        for (int b = 0; b < results.Length; b += 2) Build.UIButton(Build.Go(results[b], canvas2), done, results[b + 1]);

        // Looks the upgrades pick from.
        ms.left_meat_cooked_sprite = Build.Art("left_meat_1_a");
        meat2.Cooked_sprite = Build.Art("right_meat_1_a");
        ms.red_stove = Build.Art("red_stove"); ms.blue_stove = Build.Art("blue_stove");
        ms.red_juice = Build.Art("red_juice"); ms.red_jug = Build.Art("red_jug");
        ms.left_meat_2_b = Build.Art("left_meat_2_b"); ms.left_meat_3_b = Build.Art("left_meat_3_b");
        ms.left_meat_2_a = Build.Art("left_meat_2_a"); ms.left_meat_3_a = Build.Art("left_meat_3_a");
        ms.right_meat_2_b = Build.Art("right_meat_2_b"); ms.right_meat_3_b = Build.Art("right_meat_3_b");
        ms.right_meat_2_a = Build.Art("right_meat_2_a"); ms.right_meat_3_a = Build.Art("right_meat_3_a");
    }
}
