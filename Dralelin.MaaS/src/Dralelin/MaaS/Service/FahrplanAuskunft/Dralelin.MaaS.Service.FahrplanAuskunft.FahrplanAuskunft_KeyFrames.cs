namespace Dralelin.MaaS.Service.FahrplanAuskunft
{
    #region Enums

    ///<summary> 
    /// <para>
    /// Accessibility option values used in journey request
    /// </para> 
    ///</summary> 
    public enum AccessibilityOption
    {
        /// <summary> 
        /// <para>
        /// No accessibility information is requested
        /// </para> 
        ///</summary>
        [global::Google.Protobuf.Reflection.OriginalName("ABO_Undefined")] AboUndefined = 0,
        /// <summary> 
        /// <para>
        /// Low floored vehicle is requested
        /// </para> 
        ///</summary>
        [global::Google.Protobuf.Reflection.OriginalName("ABO_LowPlatformVhcl")] AboLowPlatformVhcl = 1,
        /// <summary> 
        /// <para>
        /// No elevators requested
        /// </para> 
        ///</summary>
        [global::Google.Protobuf.Reflection.OriginalName("ABO_NoElevators")] AboNoElevators = 2,
        /// <summary> 
        /// <para>
        /// No escalators requested
        /// </para> 
        ///</summary>
        [global::Google.Protobuf.Reflection.OriginalName("ABO_NoEscalators")] AboNoEscalators = 3,
        /// <summary> 
        /// <para>
        /// No stairs requested
        /// </para> 
        ///</summary>
        [global::Google.Protobuf.Reflection.OriginalName("ABO_NoSolidStairs")] AboNoSolidStairs = 4,
        /// <summary> 
        /// <para>
        /// Wheelchair user
        /// </para> 
        ///</summary>
        [global::Google.Protobuf.Reflection.OriginalName("ABO_Wheelchair")] AboWheelchair = 5,
    }
    
    ///<summary> 
    /// <para>
    /// Bus submode specialisation for bus access mode 
    /// </para> 
    ///</summary> 
    public enum BusSubmodeKind
    {
        /// <summary>
        /// Zero is the protobuf default, so an unset submode field reads as undefined. Unknown is a
        /// separate, explicit value.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("BSM_Undefined")] BsmUndefined = 0,
        [global::Google.Protobuf.Reflection.OriginalName("BSM_Unknown")] BsmUnknown = 1,
        ///<summary> 
        /// <para>
        /// City/ area bus (Stadtbus, Umlandbus)
        /// </para> 
        ///</summary>
        [global::Google.Protobuf.Reflection.OriginalName("BSM_LocalBus")] BsmLocalBus = 2,
        ///<summary> 
        /// <para>
        /// On demand services like DRT (Bedarfsverkehr)
        /// </para> 
        ///</summary>
        [global::Google.Protobuf.Reflection.OriginalName("BSM_DemandAndResponseBus")] BsmDemandAndResponseBus = 3,
    }
    
    ///<summary> 
    /// <para>
    /// Continuous transport mode, e.g. walk, car 
    /// </para> 
    ///</summary> 
    public enum ContinuousModeKind
    {
        /// <summary>
        /// Zero is the default, so a section with no continuous mode set reads as unknown.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("CNM_Unknown")] CnmUnknown = 0,
        [global::Google.Protobuf.Reflection.OriginalName("CNM_Walk")] CnmWalk = 1,
        [global::Google.Protobuf.Reflection.OriginalName("CNM_Car")] CnmCar = 2,
        [global::Google.Protobuf.Reflection.OriginalName("CNM_Taxi")] CnmTaxi = 3,
        [global::Google.Protobuf.Reflection.OriginalName("CNM_Cycle")] CnmCycle = 4,
        [global::Google.Protobuf.Reflection.OriginalName("CNM_Drt")] CnmDrt = 5,
        [global::Google.Protobuf.Reflection.OriginalName("CNM_MovingWalkway")] CnmMovingWalkway = 6,
        ///<summary> 
        /// <para>
        /// Through station (Special value only used in prefix sections)
        /// </para> 
        ///</summary>
        [global::Google.Protobuf.Reflection.OriginalName("CNM_Through")] CnmThrough = 7,
    }
    
    ///<summary> 
    /// <para>
    /// Error types that can occur while retrieving the data. 
    /// </para> 
    /// <para>
    /// Unified error codes for all services.
    /// </para> 
    ///</summary> 
    public enum ErrorMessageCode
    {
        /// <summary>
        /// Zero is the default, so a response without an error code reads as no error.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("EMC_NoError")] EmcNoError = 0,
        /// <summary> 
        /// <para>
        /// Network issues. URL maybe incorrect (DNS). Unable to connect HTTP client.
        /// </para> 
        ///</summary>
        [global::Google.Protobuf.Reflection.OriginalName("EMC_HttpClientError")] EmcHttpClientError = 1,
        /// <summary> 
        /// <para>
        /// Error message provides extra information about the remote service error
        /// </para> 
        ///</summary>
        [global::Google.Protobuf.Reflection.OriginalName("EMC_RemoteServiceError")] EmcRemoteServiceError = 2,
        /// <summary> 
        /// <para>
        /// Service detects a request parameter error.
        /// </para> 
        ///</summary>
        [global::Google.Protobuf.Reflection.OriginalName("EMC_ParameterError")] EmcParameterError = 3,
    }
    
    ///<summary> 
    /// <para>
    /// Interchange mode between public transport services, e.g. walk, change at platform etc. 
    /// </para> 
    ///</summary> 
    public enum InterchangeModeKind
    {
        /// <summary>
        /// Unknown is the default interchange mode when the field is not set.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("ICM_Unknown")] IcmUnknown = 0,
        [global::Google.Protobuf.Reflection.OriginalName("ICM_Walk")] IcmWalk = 1,
        [global::Google.Protobuf.Reflection.OriginalName("ICM_ParkAndRide")] IcmParkAndRide = 2,
        [global::Google.Protobuf.Reflection.OriginalName("ICM_BikeAndRide")] IcmBikeAndRide = 3,
        [global::Google.Protobuf.Reflection.OriginalName("ICM_CarHire")] IcmCarHire = 4,
        [global::Google.Protobuf.Reflection.OriginalName("ICM_BikeHire")] IcmBikeHire = 5,
        [global::Google.Protobuf.Reflection.OriginalName("ICM_ProtectedConnection")] IcmProtectedConnection = 6,
        [global::Google.Protobuf.Reflection.OriginalName("ICM_GuaranteedConnection")] IcmGuaranteedConnection = 7,
        [global::Google.Protobuf.Reflection.OriginalName("ICM_RemainInVehicle")] IcmRemainInVehicle = 8,
        [global::Google.Protobuf.Reflection.OriginalName("ICM_ChangeWithinVehicle")] IcmChangeWithinVehicle = 9,
        [global::Google.Protobuf.Reflection.OriginalName("ICM_CheckIn")] IcmCheckIn = 10,
        [global::Google.Protobuf.Reflection.OriginalName("ICM_CheckOut")] IcmCheckOut = 11,
    }
    
    ///<summary> 
    /// <para>
    /// Location kind values. Determines the type of the location returned. 
    /// </para> 
    ///</summary> 
    public enum LocationKind
    {
        /// <summary>
        /// Value 10 is not defined here. A raw 10 received on the wire stays an unnamed number when
        /// cast to this enum.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("LCT_Undefined")] LctUndefined = 0,
        [global::Google.Protobuf.Reflection.OriginalName("LCT_Station")] LctStation = 1,
        [global::Google.Protobuf.Reflection.OriginalName("LCT_Address")] LctAddress = 2,
        [global::Google.Protobuf.Reflection.OriginalName("LCT_Poi")] LctPoi = 3,
        [global::Google.Protobuf.Reflection.OriginalName("LCT_Crossing")] LctCrossing = 4,
        [global::Google.Protobuf.Reflection.OriginalName("LCT_Gis")] LctGis = 5,
        [global::Google.Protobuf.Reflection.OriginalName("LCT_Locality")] LctLocality = 6,
        [global::Google.Protobuf.Reflection.OriginalName("LCT_Platform")] LctPlatform = 7,
        [global::Google.Protobuf.Reflection.OriginalName("LCT_Suburb")] LctSuburb = 8,
        [global::Google.Protobuf.Reflection.OriginalName("LCT_Street")] LctStreet = 9,
        [global::Google.Protobuf.Reflection.OriginalName("LCT_PoiHierarchy")] LctPoiHierarchy = 11,
        [global::Google.Protobuf.Reflection.OriginalName("LCT_Sharing")] LctSharing = 12,
        [global::Google.Protobuf.Reflection.OriginalName("LCT_Parking")] LctParking = 13,
    }
    
    ///<summary> 
    /// <para>
    /// Defines the actual manoeuvre kind of a section. 
    /// </para> 
    ///</summary> 
    public enum ManoeuvreKind
    {
        /// <summary>
        /// Origin is zero and therefore the default, so a section with no manoeuvre set reads as
        /// origin rather than unknown.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("MVN_Origin")] MvnOrigin = 0,
        [global::Google.Protobuf.Reflection.OriginalName("MVN_Destination")] MvnDestination = 1,
        [global::Google.Protobuf.Reflection.OriginalName("MVN_Continue")] MvnContinue = 2,
        [global::Google.Protobuf.Reflection.OriginalName("MVN_Keep")] MvnKeep = 3,
        [global::Google.Protobuf.Reflection.OriginalName("MVN_Turn")] MvnTurn = 4,
        [global::Google.Protobuf.Reflection.OriginalName("MVN_UTurn")] MvnUturn = 5,
        [global::Google.Protobuf.Reflection.OriginalName("MVN_Enter")] MvnEnter = 6,
        [global::Google.Protobuf.Reflection.OriginalName("MVN_Leave")] MvnLeave = 7,
        [global::Google.Protobuf.Reflection.OriginalName("MVN_Enter_Roundabout")] MvnEnterRoundabout = 8,
        [global::Google.Protobuf.Reflection.OriginalName("MVN_Stay_Roundabout")] MvnStayRoundabout = 9,
        [global::Google.Protobuf.Reflection.OriginalName("MVN_Leave_Roundabout")] MvnLeaveRoundabout = 10,
        [global::Google.Protobuf.Reflection.OriginalName("MVN_TraverseCrossing")] MvnTraverseCrossing = 11,
        [global::Google.Protobuf.Reflection.OriginalName("MVN_EnterBuiltUparea")] MvnEnterBuiltUparea = 12,
        [global::Google.Protobuf.Reflection.OriginalName("MVN_LeaveBuiltUparea")] MvnLeaveBuiltUparea = 13,
        [global::Google.Protobuf.Reflection.OriginalName("MVN_EnterToll")] MvnEnterToll = 14,
        [global::Google.Protobuf.Reflection.OriginalName("MVN_LeaveToll")] MvnLeaveToll = 15,
        [global::Google.Protobuf.Reflection.OriginalName("MVN_Ramp")] MvnRamp = 16,
        [global::Google.Protobuf.Reflection.OriginalName("MVN_OnRamp")] MvnOnRamp = 17,
        [global::Google.Protobuf.Reflection.OriginalName("MVN_OffRamp")] MvnOffRamp = 18,
        /// <summary>
        /// Unknown is the last value here, not zero. Code that checks for a missing manoeuvre has
        /// to account for the default being origin.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("MVN_Unknown")] MvnUnknown = 19,
    }
    
    ///<summary> 
    /// <para>
    /// Defines the type of public transport. 
    /// </para> 
    ///</summary> 
    public enum MentzTransportKind
    {
        /// <summary>
        /// Train is zero and therefore the default. An unset transport kind is indistinguishable
        /// from a train.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("MTP_Train")] MtpTrain = 0,
        [global::Google.Protobuf.Reflection.OriginalName("MTP_CommuterRailway")] MtpCommuterRailway = 1,
        [global::Google.Protobuf.Reflection.OriginalName("MTP_UndergroundTrain")] MtpUndergroundTrain = 2,
        [global::Google.Protobuf.Reflection.OriginalName("MTP_CityRail")] MtpCityRail = 3,
        [global::Google.Protobuf.Reflection.OriginalName("MTP_Tram")] MtpTram = 4,
        [global::Google.Protobuf.Reflection.OriginalName("MTP_CityBus")] MtpCityBus = 5,
        [global::Google.Protobuf.Reflection.OriginalName("MTP_RegionalBus")] MtpRegionalBus = 6,
        [global::Google.Protobuf.Reflection.OriginalName("MTP_Coach")] MtpCoach = 7,
        [global::Google.Protobuf.Reflection.OriginalName("MTP_CableCar")] MtpCableCar = 8,
        [global::Google.Protobuf.Reflection.OriginalName("MTP_Boat")] MtpBoat = 9,
        [global::Google.Protobuf.Reflection.OriginalName("MTP_TransitOnDemand")] MtpTransitOnDemand = 10,
        [global::Google.Protobuf.Reflection.OriginalName("MTP_Other")] MtpOther = 11,
        [global::Google.Protobuf.Reflection.OriginalName("MTP_Airplane")] MtpAirplane = 12,
        [global::Google.Protobuf.Reflection.OriginalName("MTP_RegionalTrain")] MtpRegionalTrain = 13,
        [global::Google.Protobuf.Reflection.OriginalName("MTP_NationalTrain")] MtpNationalTrain = 14,
        [global::Google.Protobuf.Reflection.OriginalName("MTP_InternationalTrain")] MtpInternationalTrain = 15,
        [global::Google.Protobuf.Reflection.OriginalName("MTP_HighSpeedTrain")] MtpHighSpeedTrain = 16,
        [global::Google.Protobuf.Reflection.OriginalName("MTP_RailReplacementTrain")] MtpRailReplacementTrain = 17,
        [global::Google.Protobuf.Reflection.OriginalName("MTP_ShuttleTrain")] MtpShuttleTrain = 18,
        [global::Google.Protobuf.Reflection.OriginalName("MTP_Buergerbus")] MtpBuergerbus = 19,
        /// <summary>
        /// Values from 100 up are non-vehicle or access modes, kept apart from the vehicle range 0
        /// to 19. Range checks on the numbers depend on this gap.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("MTP_FootPath")] MtpFootPath = 100,
        [global::Google.Protobuf.Reflection.OriginalName("MTP_BikeAndRide")] MtpBikeAndRide = 101,
        [global::Google.Protobuf.Reflection.OriginalName("MTP_TakeYourBikeAlong")] MtpTakeYourBikeAlong = 102,
        [global::Google.Protobuf.Reflection.OriginalName("MTP_KissAndRide")] MtpKissAndRide = 103,
        [global::Google.Protobuf.Reflection.OriginalName("MTP_ParkRide")] MtpParkRide = 104,
        /// <summary>
        /// Unknown is 999, outside both ranges, so it is not the default value.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("MTP_Unknown")] MtpUnknown = 999,
    }
    
    ///<summary> 
    /// <para>
    /// Metro submode specialisation for rail access mode 
    /// </para> 
    ///</summary> 
    public enum MetroSubmodeKind
    {
        /// <summary>
        /// Undefined is the zero default. Unknown is an explicit value.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("MSM_Undefined")] MsmUndefined = 0,
        [global::Google.Protobuf.Reflection.OriginalName("MSM_Unknown")] MsmUnknown = 1,
        ///<summary> 
        /// <para>
        /// Underground train (U-Bahn)
        /// </para> 
        ///</summary>
        [global::Google.Protobuf.Reflection.OriginalName("MSM_Metro")] MsmMetro = 2,
    }
    
    ///<summary> 
    /// <para>
    /// Values for the passenger occupancy status of a vehicle an insight into the comfort level a passenger can expect during their journey. 
    /// </para> 
    ///</summary> 
    public enum OccupancyKind
    {
        /// <summary>
        /// Empty is zero and therefore the default. A missing occupancy reads as empty rather than
        /// unknown.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("OCP_Empty")] OcpEmpty = 0,
        [global::Google.Protobuf.Reflection.OriginalName("OCP_ManySeats")] OcpManySeats = 1,
        [global::Google.Protobuf.Reflection.OriginalName("OCP_FewSeats")] OcpFewSeats = 2,
        [global::Google.Protobuf.Reflection.OriginalName("OCP_StandingOnly")] OcpStandingOnly = 3,
        [global::Google.Protobuf.Reflection.OriginalName("OCP_CrushedStanding")] OcpCrushedStanding = 4,
        [global::Google.Protobuf.Reflection.OriginalName("OCP_Full")] OcpFull = 5,
        [global::Google.Protobuf.Reflection.OriginalName("OCP_NotAcceptingPassengers")] OcpNotAcceptingPassengers = 6,
        /// <summary>
        /// Values 0 to 6 rise with how crowded the vehicle is, so ordered comparisons are only
        /// valid below Unknown.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("OCP_Unknown")] OcpUnknown = 7,
    }
    
    ///<summary> 
    /// <para>
    /// Public transport mode enum, like Bus, Rail. 
    /// </para> 
    ///</summary> 
    public enum PtModeKind
    {
        /// <summary>
        /// Undefined is the zero default. All is a real filter value meaning every mode.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("PTM_Undefined")] PtmUndefined = 0,
        [global::Google.Protobuf.Reflection.OriginalName("PTM_Unknown")] PtmUnknown = 1,
        [global::Google.Protobuf.Reflection.OriginalName("PTM_All")] PtmAll = 2,
        [global::Google.Protobuf.Reflection.OriginalName("PTM_Bus")] PtmBus = 3,
        [global::Google.Protobuf.Reflection.OriginalName("PTM_Rail")] PtmRail = 4,
        [global::Google.Protobuf.Reflection.OriginalName("PTM_Tram")] PtmTram = 5,
        [global::Google.Protobuf.Reflection.OriginalName("PTM_Metro")] PtmMetro = 6,
        [global::Google.Protobuf.Reflection.OriginalName("PTM_Water")] PtmWater = 7,
    }
    
    ///<summary> 
    /// <para>
    /// Railway submode specialisation for rail access mode 
    /// </para> 
    ///</summary> 
    public enum RailSubmodeKind
    {
        /// <summary>
        /// Undefined is the zero default.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("RSM_Undefined")] RsmUndefined = 0,
        [global::Google.Protobuf.Reflection.OriginalName("RSM_Unknown")] RsmUnknown = 1,
        ///<summary> 
        /// <para>
        /// Regional train (Regionalbahn)
        /// </para> 
        ///</summary>
        [global::Google.Protobuf.Reflection.OriginalName("RSM_RegionalRail")] RsmRegionalRail = 2,
        ///<summary> 
        /// <para>
        /// Long distance train (IC, ICE)
        /// </para> 
        ///</summary>
        [global::Google.Protobuf.Reflection.OriginalName("RSM_LongDistance")] RsmLongDistance = 3,
        ///<summary> 
        /// <para>
        /// Suburban train (S-Bahn)
        /// </para> 
        ///</summary>
        [global::Google.Protobuf.Reflection.OriginalName("RSM_SuburbanRailway")] RsmSuburbanRailway = 4,
        /// <summary>
        /// Rail replacement is a submode here, while in TransportKind it is a filter value of its
        /// own.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("RSM_ReplacementRailService")] RsmReplacementRailService = 5,
    }
    
    ///<summary> 
    /// <para>
    /// Route type values used in journey request. 
    /// </para> 
    ///</summary> 
    public enum RouteType
    {
        /// <summary>
        /// Undefined is the zero default, so a request with no route type set sends this value.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("RTP_Undefined")] RtpUndefined = 0,
        [global::Google.Protobuf.Reflection.OriginalName("RTP_LeastInterchange")] RtpLeastInterchange = 1,
        [global::Google.Protobuf.Reflection.OriginalName("RTP_LeastTime")] RtpLeastTime = 2,
        [global::Google.Protobuf.Reflection.OriginalName("RTP_LeastWalking")] RtpLeastWalking = 3,
    }
    
    ///<summary> 
    /// <para>
    /// Speed types indicating the service quality for journey calculation 
    /// </para> 
    ///</summary> 
    public enum SpeedType
    {
        /// <summary>
        /// Undefined is the zero default, so omitting the speed type leaves this value.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("SPD_Undefined")] SpdUndefined = 0,
        [global::Google.Protobuf.Reflection.OriginalName("SPD_Slow")] SpdSlow = 1,
        [global::Google.Protobuf.Reflection.OriginalName("SPD_Normal")] SpdNormal = 2,
        [global::Google.Protobuf.Reflection.OriginalName("SPD_Fast")] SpdFast = 3,
    }
    
    ///<summary> 
    /// <para>
    /// Stop event values used in stop event request. 
    /// </para> 
    ///</summary> 
    public enum StopEventKind
    {
        /// <summary>
        /// Undefined is the zero default. Both asks for departures and arrivals together.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("STE_Undefined")] SteUndefined = 0,
        [global::Google.Protobuf.Reflection.OriginalName("STE_Departure")] SteDeparture = 1,
        [global::Google.Protobuf.Reflection.OriginalName("STE_Arrival")] SteArrival = 2,
        [global::Google.Protobuf.Reflection.OriginalName("STE_Both")] SteBoth = 3,
    }
    
    ///<summary> 
    /// <para>
    /// Tram submode specialisation for rail access mode 
    /// </para> 
    ///</summary> 
    public enum TramSubmodeKind
    {
        /// <summary>
        /// Undefined is the zero default.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("TSM_Undefined")] TsmUndefined = 0,
        [global::Google.Protobuf.Reflection.OriginalName("TSM_Unknown")] TsmUnknown = 1,
        ///<summary> 
        /// <para>
        /// Tram within city/ area (Stdtische Straenbahn)
        /// </para> 
        ///</summary>
        [global::Google.Protobuf.Reflection.OriginalName("TSM_CityTram")] TsmCityTram = 2,
    }
    
    ///<summary> 
    /// <para>
    /// Transport kinds, used in journey request to filter the journeys 
    /// </para> 
    ///</summary> 
    public enum TransportKind
    {
        /// <summary>
        /// Long-distance trains are zero and therefore the default. An unset single filter value is
        /// not "none".
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("TRP_LongDistanceTrains")] TrpLongDistanceTrains = 0,
        [global::Google.Protobuf.Reflection.OriginalName("TRP_RegionalTrains")] TrpRegionalTrains = 1,
        [global::Google.Protobuf.Reflection.OriginalName("TRP_SuburbanTrains")] TrpSuburbanTrains = 2,
        [global::Google.Protobuf.Reflection.OriginalName("TRP_Underground")] TrpUnderground = 3,
        [global::Google.Protobuf.Reflection.OriginalName("TRP_LightRail")] TrpLightRail = 4,
        [global::Google.Protobuf.Reflection.OriginalName("TRP_Bus")] TrpBus = 5,
        [global::Google.Protobuf.Reflection.OriginalName("TRP_CommunityBus")] TrpCommunityBus = 6,
        [global::Google.Protobuf.Reflection.OriginalName("TRP_OnDemandServices")] TrpOnDemandServices = 7,
        [global::Google.Protobuf.Reflection.OriginalName("TRP_Boat")] TrpBoat = 8,
        [global::Google.Protobuf.Reflection.OriginalName("TRP_RailReplacementServices")] TrpRailReplacementServices = 9,
    }
    
    ///<summary> 
    /// <para>
    /// Travel class values used in journey request 
    /// </para> 
    ///</summary> 
    public enum TravelClassKind
    {
        /// <summary>
        /// Undefined is the zero default. All is an explicit value covering every class.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("TCL_Undefined")] TclUndefined = 0,
        [global::Google.Protobuf.Reflection.OriginalName("TCL_All")] TclAll = 1,
        /// <summary>
        /// The wire names of the class values use lower-case suffixes. OriginalName keeps them
        /// exact for protobuf JSON mapping.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("TCL_first")] TclFirst = 2,
        [global::Google.Protobuf.Reflection.OriginalName("TCL_second")] TclSecond = 3,
        [global::Google.Protobuf.Reflection.OriginalName("TCL_third")] TclThird = 4,
        [global::Google.Protobuf.Reflection.OriginalName("TCL_business")] TclBusiness = 5,
        [global::Google.Protobuf.Reflection.OriginalName("TCL_economy")] TclEconomy = 6,
    }
    
    ///<summary> 
    /// <para>
    /// Turn direction kinds, determines the turn direction of a section.
    /// </para> 
    ///</summary> 
    public enum TurnDirectionKind
    {
        /// <summary>
        /// Straight is zero and therefore the default. A missing direction reads as straight, not
        /// unknown.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("TDR_Straight")] TdrStraight = 0,
        [global::Google.Protobuf.Reflection.OriginalName("TDR_Left")] TdrLeft = 1,
        [global::Google.Protobuf.Reflection.OriginalName("TDR_SlightLeft")] TdrSlightLeft = 2,
        [global::Google.Protobuf.Reflection.OriginalName("TDR_SharpLeft")] TdrSharpLeft = 3,
        [global::Google.Protobuf.Reflection.OriginalName("TDR_Right")] TdrRight = 4,
        /// <summary>
        /// These wire names are spelled as shown, and OriginalName must match the schema exactly,
        /// so they cannot be corrected here alone.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("TDR_SlightRigth")] TdrSlightRigth = 5,
        [global::Google.Protobuf.Reflection.OriginalName("TDR_SharRigth")] TdrSharRigth = 6,
        [global::Google.Protobuf.Reflection.OriginalName("TDR_Uturn")] TdrUturn = 7,
        [global::Google.Protobuf.Reflection.OriginalName("TDR_Unknown")] TdrUnknown = 8,
    }
    
    ///<summary> 
    /// <para>
    /// Water submode specialisation for water access mode 
    /// </para> 
    ///</summary> 
    public enum WaterSubmodeKind
    {
        /// <summary>
        /// Undefined is the zero default.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("WSM_Undefined")] WsmUndefined = 0,
        [global::Google.Protobuf.Reflection.OriginalName("WSM_Unknown")] WsmUnknown = 1,
        [global::Google.Protobuf.Reflection.OriginalName("WSM_Water")] WsmWater = 2,
    }
    
    #endregion  

}
