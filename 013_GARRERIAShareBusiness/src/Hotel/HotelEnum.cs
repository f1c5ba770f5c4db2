/*
 * Declares the hotel module's enumerations for screen modes, statuses and charge types, and pairs
 * several of them with static helpers that turn chosen members into combo-box items. Each helper
 * is stateless. It takes the GARRERIAMain instance, builds a fresh List<ItemCombobox> and, for
 * each member it adds, uses the member's name as the item value. The display text comes from
 * ftsmain.MsgManager.Localize, using a fixed prefix plus that name as the key. The helpers list
 * only the members they name explicitly, in the order written, so an enum member never reaches a
 * combo box unless a helper adds it.
 */
using System.Collections.Generic;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.ShareBusiness.Hotel
{
    public partial class HotelEnum
    {
        /// <summary>
        /// Loại booking cá nhân
        /// </summary>
        public enum BookingIndividualType
        {
            /// <summary>
            /// Members have no explicit values, so they number from zero in declaration order:
            /// BOOKING_IND is 0, BOOKING_HOURLY 1 and BOOKING_EDIT 2. Inserting a member anywhere
            /// but the end renumbers every member after it, which matters wherever these are stored
            /// or compared as integers.
            /// </summary>
            BOOKING_IND,
            BOOKING_HOURLY,
            BOOKING_EDIT
            , BOOKING, Call_And_Guest, DAY_BOOKING, FOLIO, HOURLY, HOUR_BOOKING, INDIVIDUAL_DAILY, Reserve_Room, UseIn
        };

        /// <summary>
        /// Kiểu dùng trong màn booking
        /// </summary>
        public enum BookingIndividualUseIn
        {
            /// <summary>
            /// Màn hình booking mặc định
            /// </summary>
            Normal,
            /// <summary>
            /// Làm việc cá nhân
            /// </summary>
            Individual,
            /// <summary>
            /// Checkin cho cá nhân
            /// </summary>
            IndividualCheckIn,
            /// <summary>
            /// Đặt phòng theo giờ
            /// </summary>
            Hourly,
            /// <summary>
            /// Edit folio
            /// </summary>
            EditFolio
            , AddNew, AddNew_CheckIn, AddNew_Hourly, BookingGroup, BookingIndividual, FOLIO_LIST, FromFolioListing, FromNewReservation, Room_Plan
        };

        /// <summary>
        /// Kiểu dùng trong màn Arrival/ Dpeparture listing
        /// </summary>
        public enum BookingListingUseIn
        {
            /// <summary>
            /// Màn hình mặc định
            /// </summary>
            Normal,

            /// <summary>
            /// Sử dụng để chọn booking để checkin
            /// </summary>
            Booking,

            /// <summary>
            /// Numbering continues after Booking, so FolioAttach is 2, BookingRoom 3, JustView 4
            /// and TAKE_BOOKING 5. Normal, at 0, is also the default value of an unset field of
            /// this type.
            /// </summary>
            FolioAttach
            , BookingRoom, JustView, TAKE_BOOKING
        };

        //Các loại gender
        public enum Gender
        {
            /// <summary>
            /// GenderToBind offers only NA, NU and KXD. Male is a member too but has no item in
            /// that list, so a Male value has no matching combo-box entry to select.
            /// </summary>
            NA,
            NU,
            KXD
            , Male
        };

        //Các loại Identity_Type
        public enum Identity_Type
        {
            /// <summary>
            /// Identity_TypeToBind offers both members, in this order.
            /// </summary>
            CMT,
            HC
        };


        //Các loại name title
        public enum NameTitle
        {
            /// <summary>
            /// NameTitleToBind offers all four titles in declaration order. Their exact ToString
            /// names, case included, become the item values.
            /// </summary>
            Mr,
            Mrs,
            Miss,
            Ms
        };

        public class GenderToBind
        {
            /// <summary>
            /// Builds three items, NA, NU and then KXD. Each item's value is the member name and
            /// its text comes from the key "GENDER_" plus that name, so NU is looked up as
            /// "GENDER_NU". A null ftsmain, or one whose MsgManager is null, throws
            /// NullReferenceException on the first Localize call.
            /// </summary>
            public static List<ItemCombobox> GetGenderList(GARRERIAMain ftsmain)
            {
                // A new list is made on every call, so a caller can bind or change it without
                // affecting lists handed to other screens.
                List<ItemCombobox> data = new List<ItemCombobox>();

                Gender gender;

                gender = Gender.NA;
                // ItemCombobox takes the value first and the localized text second. The value is
                // the raw member name whatever the language, so a selected value can be compared
                // with Gender.ToString() in any locale.
                data.Add(new ItemCombobox(gender.ToString(), ftsmain.MsgManager.Localize("GENDER_" + gender.ToString())));

                gender = Gender.NU;
                data.Add(new ItemCombobox(gender.ToString(), ftsmain.MsgManager.Localize("GENDER_" + gender.ToString())));

                gender = Gender.KXD;
                data.Add(new ItemCombobox(gender.ToString(), ftsmain.MsgManager.Localize("GENDER_" + gender.ToString())));

                return data;
            }
        }

        public class NameTitleToBind
        {
            /// <summary>
            /// The key is "NAME_TITLE" followed directly by the member name with no separator. Mr
            /// is therefore looked up as "NAME_TITLEMr" and Miss as "NAME_TITLEMiss", and
            /// translation entries must use those exact keys.
            /// </summary>
            public static List<ItemCombobox> GetNameTitleList(GARRERIAMain ftsmain)
            {
                List<ItemCombobox> data = new List<ItemCombobox>();

                NameTitle nametitle;

                nametitle = NameTitle.Mr;
                data.Add(new ItemCombobox(nametitle.ToString(), ftsmain.MsgManager.Localize("NAME_TITLE" + nametitle.ToString())));

                nametitle = NameTitle.Mrs;
                data.Add(new ItemCombobox(nametitle.ToString(), ftsmain.MsgManager.Localize("NAME_TITLE" + nametitle.ToString())));

                nametitle = NameTitle.Miss;
                data.Add(new ItemCombobox(nametitle.ToString(), ftsmain.MsgManager.Localize("NAME_TITLE" + nametitle.ToString())));

                nametitle = NameTitle.Ms;
                data.Add(new ItemCombobox(nametitle.ToString(), ftsmain.MsgManager.Localize("NAME_TITLE" + nametitle.ToString())));

                return data;
            }
        }

        public class Identity_TypeToBind
        {
            /// <summary>
            /// Keys join "IDENTITY_TYPE" and the member name with no separator, giving
            /// "IDENTITY_TYPECMT" and then "IDENTITY_TYPEHC".
            /// </summary>
            public static List<ItemCombobox> GetIdentityTypeList(GARRERIAMain ftsmain)
            {
                List<ItemCombobox> data = new List<ItemCombobox>();

                Identity_Type identity_type;

                identity_type = Identity_Type.CMT;
                data.Add(new ItemCombobox(identity_type.ToString(), ftsmain.MsgManager.Localize("IDENTITY_TYPE" + identity_type.ToString())));

                identity_type = Identity_Type.HC;
                data.Add(new ItemCombobox(identity_type.ToString(), ftsmain.MsgManager.Localize("IDENTITY_TYPE" + identity_type.ToString())));

                return data;
            }
        }

        //Loại Booking
        public enum Ht_Booking_Type
        {
            /// <summary>
            /// Đặt phòng đồng ý
            /// </summary>
            Definitely,
            /// <summary>
            /// Đặt phòng chờ xác nhận
            /// </summary>
            WaitForConfirm
            , ALLOTMENT, BOOK, Basic, Offline, Online
        };

        public class Ht_Booking_TypeToBind
        {
            /// <summary>
            /// Offers only Definitely and WaitForConfirm, looked up as "BookingType_Definitely" and
            /// "BookingType_WaitForConfirm". The later members ALLOTMENT through Online, numbered 2
            /// to 6, never appear in this list.
            /// </summary>
            public static List<ItemCombobox> GetBookingTypeList(GARRERIAMain ftsmain)
            {
                List<ItemCombobox> data = new List<ItemCombobox>();

                Ht_Booking_Type booking_type;

                booking_type = Ht_Booking_Type.Definitely;
                data.Add(new ItemCombobox(booking_type.ToString(), ftsmain.MsgManager.Localize("BookingType_" + booking_type.ToString())));

                booking_type = Ht_Booking_Type.WaitForConfirm;
                data.Add(new ItemCombobox(booking_type.ToString(), ftsmain.MsgManager.Localize("BookingType_" + booking_type.ToString())));

                return data;
            }
        }


        /// <summary>
        /// Normal and NORMAL are separate members because enum names are case-sensitive. Normal is
        /// 5, Swap 6 and NORMAL 7, so a switch or comparison on one does not cover the other.
        /// </summary>
        public enum FolioUseIn
        {
            Folio,
            Asign,
            AsignAdv,
            Booking,
            Plan,
            Normal,
            //Kiểu asign folio (swap phòng )
            Swap

            , NORMAL
        };

        /// <summary>
        /// Asignment is 0, so it is also what an unset field of this type holds. Swap is 1,
        /// GuestSwap 2 and RoomAppointment 3.
        /// </summary>
        public enum RoomAsignmentUseIn
        {
            /// <summary>
            /// màn hình mặc định
            /// </summary>
            Asignment,

            /// <summary>
            /// Swap dùng để swap phòng giữa 2 folio trong group
            /// </summary>
            Swap

            , GuestSwap, RoomAppointment
        };

        /// <summary>
        /// Các  trạng thái folio
        /// </summary>
        public enum FolioStatus
        {
            /// <summary>
            /// FolioStatusToBind lists only the first five upper-case members, numbered 0 to 4.
            /// CheckIn (6), NoShow and NO_SHOW are distinct members with their own numbers, so a
            /// case-sensitive string comparison against one does not match its upper-case
            /// counterpart.
            /// </summary>
            BOOKING,
            CHECKIN,
            CHECKOUT,
            NOSHOW,
            CANCEL
            , A, CheckIn, CheeckOut, CurrentCheckIn, DaRaKhoi, DangOLai, Guarantee, Huy, L, Lodge, NO_SHOW, NoShow, O
        }


        public class FolioStatusToBind
        {
            /// <summary>
            /// Lists BOOKING, CHECKIN, CHECKOUT, NOSHOW and CANCEL in that order. Each is keyed
            /// "FOLIOSTATUS_" plus the name, for example "FOLIOSTATUS_NOSHOW".
            /// </summary>
            public static List<ItemCombobox> GetFolioStatusList(GARRERIAMain ftsmain)
            {
                List<ItemCombobox> data = new List<ItemCombobox>();

                FolioStatus folioStatus;

                folioStatus = FolioStatus.BOOKING;
                data.Add(new ItemCombobox(folioStatus.ToString(), ftsmain.MsgManager.Localize("FOLIOSTATUS_" + folioStatus.ToString())));

                folioStatus = FolioStatus.CHECKIN;
                data.Add(new ItemCombobox(folioStatus.ToString(), ftsmain.MsgManager.Localize("FOLIOSTATUS_" + folioStatus.ToString())));

                folioStatus = FolioStatus.CHECKOUT;
                data.Add(new ItemCombobox(folioStatus.ToString(), ftsmain.MsgManager.Localize("FOLIOSTATUS_" + folioStatus.ToString())));

                folioStatus = FolioStatus.NOSHOW;
                data.Add(new ItemCombobox(folioStatus.ToString(), ftsmain.MsgManager.Localize("FOLIOSTATUS_" + folioStatus.ToString())));

                folioStatus = FolioStatus.CANCEL;
                data.Add(new ItemCombobox(folioStatus.ToString(), ftsmain.MsgManager.Localize("FOLIOSTATUS_" + folioStatus.ToString())));

                return data;
            }
            /// <summary>
            /// Returns the same five items as GetFolioStatusList, preceded by an "ALL" item keyed
            /// "FOLIOSTATUS_ALL", for six entries with ALL at index 0. ALL is not a FolioStatus
            /// member, so code that turns a selected value back with Enum.Parse must handle it
            /// first or get an ArgumentException.
            /// </summary>
            public static List<ItemCombobox> GetFolioStatusListAddAll(GARRERIAMain ftsmain)
            {
                // The collection initializer places ALL in the list before any Add runs, so it is
                // always the top entry.
                List<ItemCombobox> data = new List<ItemCombobox>()
                {
                    new ItemCombobox("ALL", ftsmain.MsgManager.Localize("FOLIOSTATUS_ALL")),
                };

                FolioStatus folioStatus;

                // These five Adds repeat those in GetFolioStatusList. If one list changes, the
                // other must change with it or the two combo boxes will offer different statuses.
                folioStatus = FolioStatus.BOOKING;
                data.Add(new ItemCombobox(folioStatus.ToString(), ftsmain.MsgManager.Localize("FOLIOSTATUS_" + folioStatus.ToString())));

                folioStatus = FolioStatus.CHECKIN;
                data.Add(new ItemCombobox(folioStatus.ToString(), ftsmain.MsgManager.Localize("FOLIOSTATUS_" + folioStatus.ToString())));

                folioStatus = FolioStatus.CHECKOUT;
                data.Add(new ItemCombobox(folioStatus.ToString(), ftsmain.MsgManager.Localize("FOLIOSTATUS_" + folioStatus.ToString())));

                folioStatus = FolioStatus.NOSHOW;
                data.Add(new ItemCombobox(folioStatus.ToString(), ftsmain.MsgManager.Localize("FOLIOSTATUS_" + folioStatus.ToString())));

                folioStatus = FolioStatus.CANCEL;
                data.Add(new ItemCombobox(folioStatus.ToString(), ftsmain.MsgManager.Localize("FOLIOSTATUS_" + folioStatus.ToString())));

                return data;
            }
        }

        /// <summary>
        /// Loại deposit
        /// </summary>
        public enum DepositType
        {
            /// <summary>
            /// deposit cho folio
            /// </summary>
            FOLIO,
            /// <summary>
            /// deposit cho group
            /// </summary>
            GROUP
            , BOOK, BOOKING, Foio, Group, In, Individual, Reservation
        }

        public class DepositTypeToBind
        {
            /// <summary>
            /// Offers FOLIO and GROUP, keyed "DEPOSITTYPE_FOLIO" and "DEPOSITTYPE_GROUP". The
            /// mixed-case Group, number 5, is a separate member and is not listed.
            /// </summary>
            public static List<ItemCombobox> GetDepositTypeList(GARRERIAMain ftsmain)
            {
                List<ItemCombobox> data = new List<ItemCombobox>();

                DepositType depositType;

                depositType = DepositType.FOLIO;
                data.Add(new ItemCombobox(depositType.ToString(), ftsmain.MsgManager.Localize("DEPOSITTYPE_" + depositType.ToString())));

                depositType = DepositType.GROUP;
                data.Add(new ItemCombobox(depositType.ToString(), ftsmain.MsgManager.Localize("DEPOSITTYPE_" + depositType.ToString())));

                return data;
            }
        }

        /// <summary>
        /// Normal is 0 and FindBookingHourly is 5, so the members on the following line start with
        /// CHECK_IN_FORM at 6.
        /// </summary>
        public enum FolioListingUseIn
        {
            Normal,
            Billing,
            CheckIn,
            CheckOut,
            FindBookingInd,
            //Tìm kiếm booking hourly
            FindBookingHourly
            , CHECK_IN_FORM, CheckInOrOut, CommonFolio, DUEIN_FORM, DUEOUT_FORM, Default, FAST_ALLOTMENT, FAST_CHECK_IN, Reservation
        };

        public enum FolioManagerUseIn
        {
            Folio,
            Billing,
            Normal
            , Inhouse
        };
        
        /// <summary>
        /// The default value 0 here is Folio, not a member named Normal, so an unset field of this
        /// type reads as Folio.
        /// </summary>
        public enum FolioPaymentUseIn
        {
            Folio,
            Group,
            FolioPaymentForRegularRes
        };

        public enum FolioBillingUseIn
        {
            /// <summary>
            /// Màn hình bill mặc định
            /// </summary>
            Normal,

            /// <summary>
            /// Nếu sử dụng để chọn từ Listing
            /// </summary>
            Listing,

            /// <summary>
            /// Dùng để di chuyển dịch vụ sang billing khác
            /// </summary>
            MoveRoom
            , BILLING_FOLIO
        };

        public enum HtFolioPriceFrom
        {
            Folio,
            Group
            , ByPrkey, ByPrkeyBookingDetail, FromBookingDetail, FromFolio, HtFolio
        };


        /// <summary>
        /// NightAudit, Night_Audit and Nightaudit are three distinct members, numbered 1, 6 and 7.
        /// Code that tests for one of them does not match the other two.
        /// </summary>
        public enum HtFolioBillingUseIn
        {
            Normal,
            NightAudit
            , Bill, Billing, INSERT_ONLY, InformationRoom, Night_Audit, Nightaudit
        };
        //Trang thai khách

        public enum GuestUseIn
        {
            Normal,
            Folio,
            CheckIn,
            CheckOut
            , BookingIndividual
        };

        public enum GuestListingUsein
        {
            Normal,
            Message,
            Wakeup,
            Booking
            , BookingIndividual, FrmCheckIn, FrmMoveDateTimeGuest, FrmPaking, Guest, ImcomeModule
        };

        /// <summary>
        /// WakeupStatusToBind offers PENDING, NOANSWER and COMPLETED (0 to 2). Completed, NoAnswer
        /// and Pending are separate members numbered 3, 5 and 6, with New at 4.
        /// </summary>
        public enum WakeupStatus
        {
            PENDING,   //Đang chờ
            NOANSWER,  //Không trả lời
            COMPLETED  //Hoàn thành
            , Completed, New, NoAnswer, Pending
        };

        public class WakeupStatusToBind
        {
            /// <summary>
            /// Items go in the order PENDING, NOANSWER, COMPLETED, with keys such as
            /// "WAKEUPSTATUS_NOANSWER".
            /// </summary>
            public static List<ItemCombobox> GetWakeupStatusList(GARRERIAMain ftsmain)
            {
                List<ItemCombobox> data = new List<ItemCombobox>();

                WakeupStatus wakeupStatus;

                wakeupStatus = WakeupStatus.PENDING;
                data.Add(new ItemCombobox(wakeupStatus.ToString(), ftsmain.MsgManager.Localize("WAKEUPSTATUS_" + wakeupStatus.ToString())));

                wakeupStatus = WakeupStatus.NOANSWER;
                data.Add(new ItemCombobox(wakeupStatus.ToString(), ftsmain.MsgManager.Localize("WAKEUPSTATUS_" + wakeupStatus.ToString())));

                wakeupStatus = WakeupStatus.COMPLETED;
                data.Add(new ItemCombobox(wakeupStatus.ToString(), ftsmain.MsgManager.Localize("WAKEUPSTATUS_" + wakeupStatus.ToString())));

                return data;
            }
        }

        public enum LaundaryStatus
        {
            PENDING,   
            DELIVERED
            , New
        };

        public class LaundaryStatusToBind
        {
            /// <summary>
            /// Lists PENDING and then DELIVERED under "LAUNDARYSTATUS_PENDING" and
            /// "LAUNDARYSTATUS_DELIVERED". New, number 2, is not offered.
            /// </summary>
            public static List<ItemCombobox> GetLaundaryStatusList(GARRERIAMain ftsmain)
            {
                List<ItemCombobox> data = new List<ItemCombobox>();

                LaundaryStatus wakeupStatus;

                wakeupStatus = LaundaryStatus.PENDING;
                data.Add(new ItemCombobox(wakeupStatus.ToString(), ftsmain.MsgManager.Localize("LAUNDARYSTATUS_" + wakeupStatus.ToString())));

                wakeupStatus = LaundaryStatus.DELIVERED;
                data.Add(new ItemCombobox(wakeupStatus.ToString(), ftsmain.MsgManager.Localize("LAUNDARYSTATUS_" + wakeupStatus.ToString())));


                return data;
            }
        }

        public enum MessageStatus
        {
            PENDING,   
            RECEIVED  
            , New, Open, Pending, Received
        };

        public class MessageStatusToBind
        {
            /// <summary>
            /// Offers PENDING and then RECEIVED, keyed with the "MESSAGESTATUS_" prefix. The
            /// mixed-case New, Open, Pending and Received are not offered.
            /// </summary>
            public static List<ItemCombobox> GetMessageStatusList(GARRERIAMain ftsmain)
            {
                List<ItemCombobox> data = new List<ItemCombobox>();

                MessageStatus messageStatus;

                messageStatus = MessageStatus.PENDING;
                data.Add(new ItemCombobox(messageStatus.ToString(), ftsmain.MsgManager.Localize("MESSAGESTATUS_" + messageStatus.ToString())));

                messageStatus = MessageStatus.RECEIVED;
                data.Add(new ItemCombobox(messageStatus.ToString(), ftsmain.MsgManager.Localize("MESSAGESTATUS_" + messageStatus.ToString())));


                return data;
            }
        }

        public enum TraceStatus
        {
            RESOLVED,   
            UNRESOLVED
            , New, Resolved, UnResolved
        };

        public class TraceStatusToBind
        {
            /// <summary>
            /// Lists UNRESOLVED before RESOLVED, the reverse of declaration order. The first entry
            /// is therefore UNRESOLVED, even though RESOLVED has the lower number, 0.
            /// </summary>
            public static List<ItemCombobox> GetTraceStatusList(GARRERIAMain ftsmain)
            {
                List<ItemCombobox> data = new List<ItemCombobox>();

                TraceStatus traceStatus;

                traceStatus = TraceStatus.UNRESOLVED;
                data.Add(new ItemCombobox(traceStatus.ToString(), ftsmain.MsgManager.Localize("TRACESTATUS_" + traceStatus.ToString())));

                traceStatus = TraceStatus.RESOLVED;
                data.Add(new ItemCombobox(traceStatus.ToString(), ftsmain.MsgManager.Localize("TRACESTATUS_" + traceStatus.ToString())));

                return data;
            }
        }

        /// <summary>
        /// CONFIRM is 0 and the default value. No helper here builds a list from this type, and
        /// NOSHOW, NO_SHOW and NoShow are three distinct members.
        /// </summary>
        public enum BookingStatus
        {
            CONFIRM,
            DRAFT,
            NOSHOW,
            CANCEL
            , ALLOTMENT, BOOK, Cancel, Huy, Init, NO_SHOW, NoShow, Normal, Processing
        };

        public enum RevervationStatus
        {
            /// <summary>
            /// Only StayOver, NotReserved, DueIn and DueOut have bound items. DayUse,
            /// DayUseReserved, Expected and OccupiedRoom, numbered 4 to 7, are not offered.
            /// </summary>
            StayOver, //OOOO
            NotReserved, //XXXX
            DueIn, //RRRR 
            DueOut, //AAAA
            DayUse, DayUseReserved, Expected, OccupiedRoom
        };

        public class RevervationStatusToBind
        {
            /// <summary>
            /// Adds StayOver, NotReserved, DueOut and DueIn in that order, so DueOut (3) is listed
            /// before DueIn (2). Keys are "REVERVATION_STATUS_" plus the name, for example
            /// "REVERVATION_STATUS_DueIn".
            /// </summary>
            public static List<ItemCombobox> GetRevervationStatusList(GARRERIAMain ftsmain)
            {
                List<ItemCombobox> data = new List<ItemCombobox>();

                RevervationStatus ritem;

                ritem = RevervationStatus.StayOver;
                data.Add(new ItemCombobox(ritem.ToString(), ftsmain.MsgManager.Localize("REVERVATION_STATUS_" + ritem.ToString())));

                ritem = RevervationStatus.NotReserved;
                data.Add(new ItemCombobox(ritem.ToString(), ftsmain.MsgManager.Localize("REVERVATION_STATUS_" + ritem.ToString())));

                ritem = RevervationStatus.DueOut;
                data.Add(new ItemCombobox(ritem.ToString(), ftsmain.MsgManager.Localize("REVERVATION_STATUS_" + ritem.ToString())));

                ritem = RevervationStatus.DueIn;
                data.Add(new ItemCombobox(ritem.ToString(), ftsmain.MsgManager.Localize("REVERVATION_STATUS_" + ritem.ToString())));

                return data;
            }
        }

        /// <summary>
        /// DiscountTypeToBind offers the first five members, 0 to 4. CommissionType declares the
        /// same names in the same order, so equal names share equal numbers, but converting between
        /// the two types still needs an explicit cast.
        /// </summary>
        public enum DiscountType
        {
            Per_Of_All_Nights,
            Per_Of_First_Nights,
            Fixed_Amount_Per_Night,
            Fixed_Amount_Per_Stay,
            Fixed_Amount_First_Nights
            , AMOUNT, Contract, Detail, Formula, No, ROOM_CHARGE, ROOM_REV
        }

        public class DiscountTypeToBind
        {
            /// <summary>
            /// Keys are "DiscountType_" plus the member name, for example
            /// "DiscountType_Fixed_Amount_Per_Stay". The five items follow declaration order.
            /// </summary>
            public static List<ItemCombobox> GetDiscountTypeList(GARRERIAMain ftsmain)
            {
                List<ItemCombobox> data = new List<ItemCombobox>();

                DiscountType ritem;

                ritem = DiscountType.Per_Of_All_Nights;
                data.Add(new ItemCombobox(ritem.ToString(), ftsmain.MsgManager.Localize("DiscountType_" + ritem.ToString())));

                ritem = DiscountType.Per_Of_First_Nights;
                data.Add(new ItemCombobox(ritem.ToString(), ftsmain.MsgManager.Localize("DiscountType_" + ritem.ToString())));

                ritem = DiscountType.Fixed_Amount_Per_Night;
                data.Add(new ItemCombobox(ritem.ToString(), ftsmain.MsgManager.Localize("DiscountType_" + ritem.ToString())));

                ritem = DiscountType.Fixed_Amount_Per_Stay;
                data.Add(new ItemCombobox(ritem.ToString(), ftsmain.MsgManager.Localize("DiscountType_" + ritem.ToString())));

                ritem = DiscountType.Fixed_Amount_First_Nights;
                data.Add(new ItemCombobox(ritem.ToString(), ftsmain.MsgManager.Localize("DiscountType_" + ritem.ToString())));

                return data;
            }
        }

        /// <summary>
        /// Members mirror DiscountType one for one: Per_Of_All_Nights is 0 and ROOM_REV is 11 in
        /// both. Reordering one type without the other breaks any numeric cast between them.
        /// </summary>
        public enum CommissionType
        {
            Per_Of_All_Nights,
            Per_Of_First_Nights,
            Fixed_Amount_Per_Night,
            Fixed_Amount_Per_Stay,
            Fixed_Amount_First_Nights
            , AMOUNT, Contract, Detail, Formula, No, ROOM_CHARGE, ROOM_REV
        }

        public class CommissionTypeToBind
        {
            /// <summary>
            /// Mirrors GetDiscountTypeList item for item but uses the "CommissionType_" prefix. The
            /// two lists can carry different translations while sharing value strings such as
            /// "Per_Of_First_Nights".
            /// </summary>
            public static List<ItemCombobox> GetCommissionTypeList(GARRERIAMain ftsmain)
            {
                List<ItemCombobox> data = new List<ItemCombobox>();

                CommissionType ritem;

                ritem = CommissionType.Per_Of_All_Nights;
                data.Add(new ItemCombobox(ritem.ToString(), ftsmain.MsgManager.Localize("CommissionType_" + ritem.ToString())));

                ritem = CommissionType.Per_Of_First_Nights;
                data.Add(new ItemCombobox(ritem.ToString(), ftsmain.MsgManager.Localize("CommissionType_" + ritem.ToString())));

                ritem = CommissionType.Fixed_Amount_Per_Night;
                data.Add(new ItemCombobox(ritem.ToString(), ftsmain.MsgManager.Localize("CommissionType_" + ritem.ToString())));

                ritem = CommissionType.Fixed_Amount_Per_Stay;
                data.Add(new ItemCombobox(ritem.ToString(), ftsmain.MsgManager.Localize("CommissionType_" + ritem.ToString())));

                ritem = CommissionType.Fixed_Amount_First_Nights;
                data.Add(new ItemCombobox(ritem.ToString(), ftsmain.MsgManager.Localize("CommissionType_" + ritem.ToString())));

                return data;
            }
        }
    }
}
