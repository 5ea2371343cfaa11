using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>The farm's arrows, cameras, movers, races, traffic, terrain and effects.</summary>
    static void Scenery(manage m)
    {
        // Pointers to the next pick-up: aim1 targets first, then the nearest aim target; the farmer's
        // pointer shows the ride1 targets, then the vehicle to ride.
        var arrow = Add<aim>("CubeArrow");
        arrow.CubeArrow = arrow.gameObject;
        Obj("pick-up high", tag: "aim1").transform.position = new Vector3(0, 10, 10);
        foreach (var at in new[] { new Vector3(0, -5, 40), new Vector3(10, 5, 0), new Vector3(-25, 0, 0) })
            Obj("pick-up", tag: "aim").transform.position = at;
        Add<aim2>("RideArrow");
        Obj("ride point", tag: "ride1").transform.position = new Vector3(-10, 0, 0);
        Obj("ride tractor", tag: "RIDE").transform.position = new Vector3(0, 0, -30);
        Obj("ride harvester", tag: "RIDE").transform.position = new Vector3(0, 0, 20);
        var steps = Add<arrownew>("ArrowSteps");
        steps.FirstArrow = Obj("arrow step 1", steps.gameObject);
        steps.SecondArrow = Obj("arrow step 2", steps.gameObject, false);
        steps.ThirdArrow = Obj("arrow step 3", steps.gameObject, false);
        Add<arrowscrpt>("arrowscrpt").arrow = steps.gameObject;

        // The camera that renders the farm, with its colour ramp and the screen meshes' owners.
        var camera = Add<Camera>("Main Camera");
        camera.gameObject.AddComponent<ColorCorrectionEffect>().textureRamp = new Texture2D(256, 1) { name = "ramp" };
        camera.gameObject.AddComponent<Quads>();
        camera.gameObject.AddComponent<Triangles>();

        // Blinkers and movers.
        Add<onoff_script>("BlinkLight").gameObject.AddComponent<Renderer>();
        Add<spriteon_off>("BlinkSprite").gameObject.AddComponent<SpriteRenderer>();
        var next = Add<nextcubeon>("NextCube");
        next.one = Add<boxoff>("CubeOne").gameObject;
        next.two = Obj("CubeTwo", active: false);
        Add<Bus_Move>("Turntable");
        var tire = Add<tiremovs>("TireMesh");
        tire.tire = Obj("Wheel");
        tire.tire.transform.localEulerAngles = new Vector3(30, 20, 0);
        var trail = Add<trailre>("HallTrail");
        trail.hallSource = Host.Components<hall12>().First(h => h.hall99);
        trail.transform.position = new Vector3(12, 0, 7);
        trail.trailRendererObject = Obj("trail", active: false);
        var cow = Add<animalmov>("Cow");
        cow.AnimalBody = cow.gameObject; cow.speed = 2;
        var sheep = Add<animalmov1>("Sheep");
        sheep.AnimalBody = sheep.gameObject; sheep.Speed = 3;
        var pick = Add<randomanimal>("RandomAnimal");
        pick.Animal4Object = Obj("animal 4", active: false); pick.Animal5Object = Obj("animal 5", active: false); pick.Animal6Object = Obj("animal 6", active: false);
        Add<WaterMovement>("Pond").gameObject.AddComponent<Renderer>();
        var beans = Add<beaninstatntiat>("BeanPlanter");
        beans.barrelEnd = Obj("barrel end", beans.gameObject).transform;
        beans.barrelEnd.position = new Vector3(3, 1, 0);
        // A prefab is no part of the scene: it sits in an inactive holder, and its copies are active.
        beans.rocketPrefab = Add<Rigidbody>("bean", Obj("prefabs", active: false));
        Add<ongame>("ZoneTrigger").ZoneObject = Obj("ZoneSign");
        var nos = Add<NosOff>("NosPad");
        nos.NosSlider = Add<Slider>("NosSlider");
        nos.NosSlider.value = 1;
        Add<nosPlayScreen>("NosButtons");
        Obj("nos flame", tag: "nos").AddComponent<ParticleSystem>();

        // A race on story 1's first level, where a tractor is driven (the checkpoints look for it at Start):
        // four checkpoints in lap order.
        var race = Add<CarCheckpoint>("Race", m.levels[0]);
        race.checkPoints = Enumerable.Range(0, 4).Select(i =>
        {
            var point = Add<checkpoints>("Checkpoint" + i, race.gameObject);
            point.checkpoint = i;
            point.gameObject.AddComponent<Renderer>();
            return point.transform;
        }).ToArray();

        // Knockout: three AI cars and the player pass the line; the last of each round is out.
        var knockout = Add<CheckKnock>("KnockoutLine");
        knockout.knock = Add<Text>("KnockText");
        knockout.WinorFail = Obj("WinOrFail", active: false);
        knockout.WFText = Add<Text>("PositionText", knockout.WinorFail);
        for (int i = 0; i < 3; i++) Obj("AI car " + i, tag: "Vehicle");
        Add<GameManagement>("GameManagement").knockout = knockout.gameObject;

        // Traffic: walkers and a car led by the traffic AI, a sudden brake where the car has
        // reserved its point, and an AI brake zone.
        Walker("Walker", 0.8f, 0, 0.5f);
        Walker("Waiter", 0.3f, 0.5f, 0);
        var car = Add<TSTrafficAI>("TrafficCar");
        car.throttle = 1;
        car.gameObject.AddComponent<TSNavigation>();
        car.OnUpdateAI = car.gameObject.AddComponent<TSSimpleCar>().OnAIUpdate;   // the car takes the AI's controls
        var roll = car.gameObject.AddComponent<TSAntiRollBar>();
        roll.wheel1 = Add<TSSimpleCar_Wheel>("left wheel", car.gameObject);
        roll.wheel2 = Add<TSSimpleCar_Wheel>("right wheel", car.gameObject);
        roll.wheel1.compression = 0.5f; roll.wheel2.compression = 0.25f;
        var traffic = Add<TSTrafficManager>("TrafficManager");
        traffic.lanes = new[] { new TSLane { points = new[] { new TSPoint(), new TSPoint { carwhoReserved = car } } } };
        var brake = Add<TSEventTriggerSuddenBrake>("SuddenBrake");
        brake.manager = traffic;
        brake.startingPoint = new TSStartingPoint { lane = 0, point = 1 };
        Add<RCC_AIBrakeZone>("BrakeZone");

        // The ground: a terrain of 2 x 2 cells with three textures.
        var ground = Add<Terrain>("Terrain");
        ground.transform.position = new Vector3(-100, -300, -100);
        ground.terrainData = new TerrainData { size = new Vector3(200, 50, 200) };
        ground.terrainData.SetAlphamaps(0, 0, new float[,,]
        {
            { { 0.1f, 0.2f, 0.7f }, { 0, 0.5f, 0.5f } },
            { { 1, 0, 0 }, { 0.25f, 0.25f, 0.5f } },
        });
        ground.gameObject.AddComponent<TerrainSurface>();

        // A path with its waypoints, drawn as gizmos.
        var path = Add<PathShow>("Path");
        path.GizmoColor = new Color(1, 0.5f, 0);
        for (int i = 0; i < 4; i++) Obj("waypoint " + i, path.gameObject).transform.position = new Vector3(i * 10, 0, i * i);

        Add<ForcedReset>("ResetButton");
        Add<random>("random");
        Add<crashed>("crashed");
        Add<wrack>("wrack");
        Add<textmesh>("textmesh").name = Add<TextMesh>("label");
    }

    static void Walker(string name, float throttle, float brake, float steering)
    {
        var ai = Add<TSTrafficAI>(name);
        ai.throttle = throttle; ai.brake = brake; ai.steering = steering;
        ai.gameObject.AddComponent<Rigidbody>();
        ai.gameObject.AddComponent<Animator>();
        ai.gameObject.AddComponent<PedestrianController>();
    }
}
