/*
 * Records one visit's entry and exit against a VisitorPass. Punch-in and punch-out are each split
 * into a DateTime date and a short time, alongside vehicle, laptop, camera and card details and
 * the users and moments that started and ended the visit. Nothing links these fields: setting a
 * punch-out does not touch EndOn or EndBy, and no check keeps punch-out after punch-in.
 */
using System;
using Evrenia.FrameworkDAL.Poco.Gcm;
using Evrenia.FrameworkDAL.Poco.User;
using Evrenia.LogisticsDAL.Poco;
namespace Evrenia.PayrollDAL.Poco;
public class VisitorPunch
{
    private int id;
    private VisitorPass visitorpass;
    private DateTime punchindate;
    /// <summary>
    /// The time is kept in a short, separate from the date. This class gives it no unit, so
    /// combining it with PunchInDate depends on how the code that writes it encodes the value.
    /// </summary>
    private short punchintime;
    private Gcm vehicletype;
    private Vehicle vehicle;
    private string laptopdetail;
    private string cameradetail;
    private string cardnumber;
    private DateTime punchoutdate;
    private short punchouttime;
    private string remarks;
    private DateTime starton;
    private DateTime endon;
    private User startby;
    private User endby;
    private byte meetstatus;

    public virtual int Id { get => id; set => id = value; }
    public virtual VisitorPass VisitorPass { get => visitorpass; set => visitorpass = value; }
    public virtual DateTime PunchInDate { get => punchindate; set => punchindate = value; }
    public virtual short PunchInTime { get => punchintime; set => punchintime = value; }
    public virtual Gcm VehicleType { get => vehicletype; set => vehicletype = value; }
    public virtual Vehicle Vehicle { get => vehicle; set => vehicle = value; }
    public virtual string LaptopDetail { get => laptopdetail; set => laptopdetail = value; }
    public virtual string CameraDetail { get => cameradetail; set => cameradetail = value; }
    public virtual string CardNumber { get => cardnumber; set => cardnumber = value; }
    public virtual DateTime PunchOutDate { get => punchoutdate; set => punchoutdate = value; }
    public virtual short PunchOutTime { get => punchouttime; set => punchouttime = value; }
    public virtual string Remarks { get => remarks; set => remarks = value; }
    public virtual DateTime StartOn { get => starton; set => starton = value; }
    public virtual DateTime EndOn { get => endon; set => endon = value; }
    public virtual User StartBy { get => startby; set => startby = value; }
    public virtual User EndBy { get => endby; set => endby = value; }
    public virtual byte MeetStatus { get => meetstatus; set => meetstatus = value; }
}
